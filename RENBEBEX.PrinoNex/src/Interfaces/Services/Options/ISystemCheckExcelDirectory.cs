/*
 * Reports a check state for one system check that takes no inputs.
 */
using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Options;

public interface ISystemCheckExcelDirectory
{
    CheckState CheckStatus();
}
