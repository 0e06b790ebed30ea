/*
 * Produces a health check for all configured data databases. It lists them through the database
 * manager, tests each connection through the system check repository, and rolls the individual
 * results into one state with a combined colour and a translated summary. Any exception during the
 * check becomes a red state with a gateway connection message instead of propagating.
 */
using System.Globalization;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Databases;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using IDatabaseManager = RENBEBEX.BOL.Interfaces.Managers.Databases.IDatabaseManager;

namespace RENBEBEX.BOL.Managers
{
    public class SystemCheckDataDatabases : ISystemCheckDataDatabases
    {
        private readonly IDatabaseManager _databaseManager;
        private readonly ITranslationService _translationService;
        private readonly ISystemCheckDatabaseRepository _systemCheckDatabase;

        public SystemCheckDataDatabases(IDatabaseManager databaseManager, ITranslationService translationService, ISystemCheckDatabaseRepository systemCheckDatabase)
        {
            _databaseManager = databaseManager;
            _translationService = translationService;
            _systemCheckDatabase = systemCheckDatabase;
        }

        public DataDatabaseCheckState CheckStatus()
        {
            var returningState = new DataDatabaseCheckState(null);

            try
            {
                List<DatabaseDetails> dataDatabases = _databaseManager.GetDatabases().ToList();

                // With no databases configured the result is red, and the state created with a
                // null list is returned.
                if (dataDatabases.Count == 0)
                {
                    returningState.Details = _translationService.GetTranslation("NoConnectionsLoginAsAdmin");
                    returningState.Status = StatusColour.Red;
                }
                else
                {
                    var dataDatabaseStatuses = new List<CheckState>();

                    foreach (DatabaseDetails datadb in dataDatabases)
                    {
                        dataDatabaseStatuses.Add(_systemCheckDatabase.CheckConnection(datadb));
                    }

                    // The state is rebuilt from the per-database results, replacing the one
                    // created at the start.
                    returningState = new DataDatabaseCheckState(dataDatabaseStatuses);

                    // The translated template has the new state's own Details appended and is then
                    // formatted with the database count as its argument.
                    returningState.Details = string.Format(CultureInfo.InvariantCulture, (_translationService.GetTranslation("PrinoNexSetupWithXConnections") + returningState.Details), dataDatabases.Count);

                    // The worst colour wins: any red makes the total red, else any yellow makes it
                    // yellow, else green. For example, Green, Yellow, Green gives Yellow.
                    if (dataDatabaseStatuses.Exists(x => x.Status == RENBEBEX.BOL.Domain.Enums.System.StatusColour.Red))
                    {
                        returningState.Status = RENBEBEX.BOL.Domain.Enums.System.StatusColour.Red;
                    }
                    else
                    {
                        returningState.Status = dataDatabaseStatuses.Any(x => x.Status == RENBEBEX.BOL.Domain.Enums.System.StatusColour.Yellow) ? StatusColour.Yellow : StatusColour.Green;
                    }
                }
            }
            catch (Exception)
            {
                // Both Details and Status are overwritten here, whichever state object
                // returningState held when the exception was thrown.
                returningState.Details = _translationService.GetTranslation("UnableToConnectToGateway");
                returningState.Status = StatusColour.Red;
            }

            return returningState;
        }
    }
}
