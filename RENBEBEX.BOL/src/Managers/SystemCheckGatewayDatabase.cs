/*
 * Reports whether the gateway database can be reached, judged by whether a call to list databases
 * through the database manager completes without throwing.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.BOL.Interfaces.Managers.Databases;

namespace RENBEBEX.BOL.Managers
{
    public class SystemCheckGatewayDatabase : Interfaces.Managers.ISystemCheckGatewayDatabase
    {
        private readonly IDatabaseManager _databaseManager;

        public SystemCheckGatewayDatabase(IDatabaseManager databaseManager)
        {
            _databaseManager = databaseManager;
        }

        public CheckState CheckStatus()
        {
            var checkState = new CheckState();

            // Can we connect to it?
            if (!ValidateEntityFrameworkConnection())
            {
                // A failed check sets this fixed English message rather than a translated one,
                // together with red.
                checkState.Details = "Unable to connect to the membership database using the connection string called \"MP5WebGateway\" located in the Web.Config file. Ensure that the Server and Database parts of the connection string are correct.";
                checkState.Status = StatusColour.Red;
            }
            else
            {
                checkState.Status = StatusColour.Green;
            }

            return checkState;
        }

        /// <summary>
        /// Any exception from GetDatabases, of any type, is swallowed and reported as false; the
        /// returned databases are discarded.
        /// </summary>
        private bool ValidateEntityFrameworkConnection()
        {
            try
            {
                _databaseManager.GetDatabases();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
