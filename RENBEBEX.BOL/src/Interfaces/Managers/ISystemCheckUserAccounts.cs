/*
 * Asynchronous status check of the user accounts, returning a CheckState.
 */
using RENBEBEX.BOL.Domain.System;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers
{
    public interface ISystemCheckUserAccounts
    {
        Task<CheckState> CheckStatusAsync();
    }
}
