/*
 * Declares lookup of the formatter for a given export format type.
 */
using RENBEBEX.BOL.Domain.Enums.Exports;

namespace RENBEBEX.BOL.Interfaces.Services.Exports;

public interface IFormatterFactory
{
    IFormatter GetFormatter(FormatType exportType);
}
