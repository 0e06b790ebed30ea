/*
 * Reports whether the gateway database is reachable, treating any exception from listing databases
 * through the database manager as a failed connection. A failure gives Red with a fixed message
 * about the connection string; success gives Green with no details.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Databases;
using RENBEBEX.BOL.Interfaces.Managers.Infrastructure;

namespace RENBEBEX.BOL.Managers.Infrastructure
{
    public class SystemCheckGatewayDatabase : ISystemCheckGatewayDatabase
    {
        private readonly IDatabaseManager _databaseManager;

        public SystemCheckGatewayDatabase(IDatabaseManager databaseManager)
        {
            _databaseManager = databaseManager;
        }

        public CheckState CheckStatus()
        {
            var state = new CheckState();

            if (!ValidateEntityFrameworkConnection())
            {
                state.Details = "Unable to connect to the membership database using the connection string called " + 
                                "\"MP5WebGateway\" located in the Web.Config file. " +
                                "Ensure that the Server and Database parts of the connection string are correct.";
                state.Status = StatusColour.Red;
            }
            else
            {
                state.Status = StatusColour.Green;
            }

            return state;
        }

        /// <summary>
        /// Calls GetDatabases only to see whether it throws. The returned list is ignored, and the
        /// bare catch turns every exception into false.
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
