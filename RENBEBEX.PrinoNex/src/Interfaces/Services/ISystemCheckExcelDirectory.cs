/*
 * Declares a system check whose result is a CheckState.
 */
using RENBEBEX.BOL.Domain.System;

namespace RENBEBEX.PrinoNex.Interfaces.Services
{
    public interface ISystemCheckExcelDirectory
    {
        CheckState CheckStatus();
    }
}
