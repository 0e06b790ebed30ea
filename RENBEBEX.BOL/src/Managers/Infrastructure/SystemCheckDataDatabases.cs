/*
 * Builds an overall health result for the configured data databases. It asks the database manager
 * for the database list and checks each connection through the system check repository. An empty
 * list or any exception gives a Red result with a translated message. Otherwise the per-connection
 * results are combined into a new DataDatabaseCheckState whose status is the worst among them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Databases;
using RENBEBEX.BOL.Interfaces.Managers.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Infrastructure
{
    public class SystemCheckDataDatabases : ISystemCheckDataDatabases
    {
        private readonly IDatabaseManager _databaseManager;
        private readonly ITranslationService _translationService;
        private readonly ISystemCheckDatabaseRepository _systemCheckDatabase;

	    public SystemCheckDataDatabases(IDatabaseManager databaseManager, ITranslationService translationService, 
            ISystemCheckDatabaseRepository systemCheckDatabase)
        {
	        _databaseManager = databaseManager;
            _translationService = translationService;
            _systemCheckDatabase = systemCheckDatabase;
        }

        public DataDatabaseCheckState CheckStatus()
        {
            // Starts with no per-connection results, so the empty-list and error paths can return
            // it with only Details and Status set.
            var state = new DataDatabaseCheckState(null);
            try
            {
                var databaseDetails = _databaseManager.GetDatabases().ToList();

	            // Having no configured databases counts as a failure, not as a check that passes
	            // by default.
	            if (databaseDetails.Count == 0)
	            {
		            state.Details = _translationService.GetTranslation("NoConnectionsLoginAsAdmin");
		            state.Status = StatusColour.Red;
	            }
	            else
	            {
		            List<CheckState> list = new List<CheckState>();
		            foreach (DatabaseDetails database in databaseDetails)
                    {
                        list.Add(_systemCheckDatabase.CheckDataDatabaseConnection(database));
		            }
                    // Details is the translated template formatted with the connection count as
                    // its only argument. state.Details here still reads the initial state, because
                    // the object initializer runs before the assignment.
                    state = new DataDatabaseCheckState(list) 
                    {
                        Details = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                            _translationService.GetTranslation("PrinoNexSetupWithXConnections") + state.Details,(object)
                            databaseDetails.Count)
                    };
		            // Red outranks Yellow, and Yellow outranks Green. With results Green, Yellow,
		            // Green the overall status is Yellow; adding one Red makes it Red.
		            if (list.Exists(x => x.Status == StatusColour.Red))
		            {
			            state.Status = StatusColour.Red;
		            }
		            else
		            {
			            state.Status = list.Any(x => (x.Status == StatusColour.Yellow)) ? StatusColour.Yellow : StatusColour.Green;
		            }
	            }
            }
            catch (Exception)
            {
                // An exception during the connection loop leaves the result without any
                // per-connection entries, and only the gateway message is reported.
                state.Details = _translationService.GetTranslation("UnableToConnectToGateway");
                state.Status = StatusColour.Red;
            }
            return state;
        }
    }
}
