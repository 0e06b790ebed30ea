/*
 * Synchronous status check of the gateway database, returning a CheckState.
 */
using RENBEBEX.BOL.Domain.System;

namespace RENBEBEX.BOL.Interfaces.Managers
{
    public interface ISystemCheckGatewayDatabase
    {
        CheckState CheckStatus();
    }
}
