/*
 * Finds the overdue scheduled importers for one database and runs each importer's PowerShell
 * pre-process script in turn. A failed batch is recorded when the script is missing, throws, times
 * out or reports failure. ProcessAsync brackets each run with BeginCheckAsync and EndCheckAsync,
 * and RunScriptAsync prefixes the script with a connection string and importer id before waiting
 * on a pipeline for up to the configured minutes. ProcessResultsAsync judges the run by the last
 * output object, and CreateFailedBatchAsync logs the error and writes a batch with one error
 * message.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Importers;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using System;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Language;
using System.Management.Automation.Runspaces;
using System.Text;
using System.Threading.Tasks;

namespace RENBEBEX.MPService.Managers.Importers
{
    public class ScheduledImporterManager : IScheduledImporterManager
    {
        private readonly ILogManager _logManager;
        /// <summary>
        /// Each repository is built from the Database passed in, so one manager instance can serve
        /// several databases.
        /// </summary>
        private readonly Func<Database, IAutoImportScheduledImportRepository> _scheduledImportRepositoryFunc;
        private readonly Func<Database, IAutoImporterRepository> _importerRepositoryFunc;
        private readonly Func<Database, IBatchRepository> _batchRepositoryFunc;
        private readonly Func<Database, IImportMessageRepository> _importMessageRepositoryFunc;
        private readonly ConfigurationSettings _configurationSettings;

        public ScheduledImporterManager(ILogManager logManager, ConfigurationSettings configurationSettings, Func<Database, IAutoImportScheduledImportRepository> scheduledImportRepositoryFunc, Func<Database, IAutoImporterRepository> importerRepositoryFunc, Func<Database, IBatchRepository> batchRepositoryFunc, Func<Database, IImportMessageRepository> importMessageRepositoryFunc)
        {
            _logManager = logManager;
            _configurationSettings = configurationSettings;
            _scheduledImportRepositoryFunc = scheduledImportRepositoryFunc;
            _importerRepositoryFunc = importerRepositoryFunc;
            _batchRepositoryFunc = batchRepositoryFunc;
            _importMessageRepositoryFunc = importMessageRepositoryFunc;
        }

        /// <summary>
        /// Importers run one at a time, each awaited before the next. A scheduled entry whose
        /// importer id resolves to null is skipped with no check bracketing and no start or
        /// completion log.
        /// </summary>
        public async Task ProcessAsync(Database database)
        {
            var scheduledImportRepository = _scheduledImportRepositoryFunc.Invoke(database);
            var importerRepository = _importerRepositoryFunc.Invoke(database);

            var scheduledImporters = await scheduledImportRepository.GetOverdueAsync().ConfigureAwait(false);

            await _logManager.InformationAsync<ScheduledImporterManager>(database, "Running {0} scheduled importers", scheduledImporters.Count()).ConfigureAwait(false);

            foreach (var scheduledImporter in scheduledImporters)
            {
                var importer = await importerRepository.GetAsync(scheduledImporter.ImporterId).ConfigureAwait(false);

                if (importer != null)
                {
                    // This stays false on a missing script or any exception. It becomes true
                    // whenever RunScriptAsync returns, including when ProcessResultsAsync recorded
                    // a failed batch for a script that reported failure.
                    var successful = false;
                    // The value returned here is handed back to the completion log call in the
                    // finally block.
                    var startDateTime = await _logManager.InformationAsync<ScheduledImporterManager>(database, "Starting scheduled importer {0}", importer.Name).ConfigureAwait(false);

                    try
                    {
                        await scheduledImportRepository.BeginCheckAsync(scheduledImporter.Id).ConfigureAwait(false);

                        // A missing script passes a null exception, which is what makes
                        // CreateFailedBatchAsync log the missing-script message and choose
                        // ERRORED.
                        if (string.IsNullOrEmpty(importer.PreProcessScript))
                        {
                            await CreateFailedBatchAsync(database, scheduledImporter, importer, null, "PreProcessor script missing").ConfigureAwait(false);
                        }
                        else
                        {
                            await RunScriptAsync(database, scheduledImportRepository, scheduledImporter, importer, _configurationSettings.ScheduledImporterTimeOutMinutes).ConfigureAwait(false);

                            successful = true;
                        }
                    }
                    catch (Exception e)
                    {
                        // Every exception from the check or the script lands here. A
                        // TimeoutException thrown by RunScriptAsync gives the batch TIMEOUT
                        // status.
                        await CreateFailedBatchAsync(database, scheduledImporter, importer, e, string.Empty).ConfigureAwait(false);
                    }
                    finally
                    {
                        // This runs after success, failure or a missing script, closing the check
                        // opened by BeginCheckAsync. It also runs if BeginCheckAsync itself threw.
                        await scheduledImportRepository.EndCheckAsync(scheduledImporter.Id, successful).ConfigureAwait(false);

                        await _logManager.InformationAsync<ScheduledImporterManager>(database, startDateTime, "Completed scheduled importer {0}", importer.Name).ConfigureAwait(false);
                    }
                }
            }
        }

        private async Task RunScriptAsync(Database database, IAutoImportScheduledImportRepository scheduledImportRepository, BOL.Domain.Importers.ScheduledImporter scheduledImporter, BOL.Domain.Importers.AutoImport importer, int timeoutInMinutes)
        {
            // For importer id 42 the text becomes a $connectionString assignment, then
            // $importerId=42, then the importer's own script, so that script can read both
            // variables. Escaping keeps single quotes inside the connection string from ending the
            // literal early, and a null connection string becomes an empty literal.
            string containingScript = string.Format(CultureInfo.InvariantCulture, @"$connectionString='{0}'
$importerId={1}
{2}", CodeGeneration.EscapeSingleQuotedStringContent(database.ToSqlConnectionString() ?? string.Empty), scheduledImporter.ImporterId, importer.PreProcessScript);

            using (PowerShell pwsh = PowerShell.Create())
            {
                pwsh.AddScript(containingScript);

                // Input is closed before invoking, so the script cannot wait for pipeline input.
                using (var pipeline = pwsh.Runspace.CreatePipeline())
                {
                    pipeline.Commands.AddScript(containingScript);
                    pipeline.Input.Close();

                    // The event is set on any terminal state: Completed, Failed or Stopped. The
                    // handler is attached before InvokeAsync, so a script that finishes at once
                    // still signals.
                    var finished = new ManualResetEventSlim(false);
                    pipeline.StateChanged += (sender, e) =>
                    {
                        var state = e.PipelineStateInfo.State;
                        if (state == PipelineState.Completed || state == PipelineState.Failed || state == PipelineState.Stopped)
                        {
                            finished.Set();
                        }
                    };

                    pipeline.InvokeAsync();

                    // Blocks this thread until the pipeline finishes or the
                    // limit passes; the limit is in milliseconds, so 30 minutes waits 30 * 60 *
                    // 1000 = 1,800,000 ms. The int product overflows above about 35,791 minutes.
                    var finishedInTime = finished.Wait(timeoutInMinutes * 60 * 1000);

                    // On timeout the pipeline is stopped and the runspace closed before throwing,
                    // and ProcessAsync turns the exception into a TIMEOUT batch.
                    if (!finishedInTime)
                    {
                        pipeline.Stop();

                        pwsh.Runspace.Close();

                        throw new TimeoutException();
                    }

                    await ProcessResultsAsync(database, scheduledImportRepository, scheduledImporter, importer, pipeline).ConfigureAwait(false);

                    pwsh.Runspace.Close();
                }
            }
        }

        /// <summary>
        /// This is called only after the pipeline reached a terminal state. The last output object
        /// is read dynamically, so its Completed, Exception, StackTrace, ErrorDetails, FilePath and
        /// DataCount members are resolved at run time.
        /// </summary>
        private async Task ProcessResultsAsync(Database database, IAutoImportScheduledImportRepository scheduledImportRepository, BOL.Domain.Importers.ScheduledImporter scheduledImporter, BOL.Domain.Importers.AutoImport importer, System.Management.Automation.Runspaces.Pipeline pipeline)
        {
            var output = pipeline.Output.ReadToEnd();

            dynamic? last = null;

            // PowerShell exposes all script output (streams) as a collection of PSObject
            // The last value returned by PowerShell is the one we are interested in
            foreach (var item in output)
            {
                last = item;
            }

            // Failure is any of: the pipeline had errors, there was no output, or the last
            // object's Completed is false. A null Completed is not equal to false, so it does not
            // count as failure on its own.
            if (pipeline.HadErrors || last == null || last?.Completed == false)
            {
                Exception ex = null;
                string details = string.Empty;

                // The failure text takes the last object's stack trace and error details, joined
                // by " :: ". Each error-stream record is then appended followed by ", ".
                if (last != null)
                {
                    ex = last.Exception;
                    details = last.StackTrace + " :: " + last.ErrorDetails;
                }

                var error = pipeline.Error.ReadToEnd();

                foreach (PSObject item in error)
                {
                    details += item.ToString() + ", ";
                }

                // Without an exception from the output a placeholder is used, so the batch always
                // gets a non-null exception and ERRORED status here.
                if (ex == null)
                {
                    ex = new InvalidProgramException("Script compilation error");
                }

                await CreateFailedBatchAsync(database, scheduledImporter, importer, ex, details).ConfigureAwait(false);
            }
            else if (last?.FilePath != null && last?.FilePath != string.Empty)
            {
                // A successful run is logged only when FilePath is neither null nor empty;
                // otherwise nothing is recorded.
                await _logManager.InformationAsync<ScheduledImporterManager>(database, "Created file {0} with {1} records", last?.FilePath, last?.DataCount).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The message is built as database name, comma, importer name, comma, then the exception
        /// message with its stack trace appended directly, comma, then details. With no exception
        /// it is, for example, "Db1,Payroll,PreProcessor script missing".
        /// </summary>
        private async Task CreateFailedBatchAsync(Database database, BOL.Domain.Importers.ScheduledImporter scheduledImporter, BOL.Domain.Importers.AutoImport importer, Exception exception, string details)
        {
            var builder = new StringBuilder();

            builder.Append(database.DatabaseName);
            builder.Append(",");

            var name = string.Empty;

            if (importer != null)
            {
                name = importer.Name;

                builder.Append(importer.Name);
                builder.Append(",");
            }

            if (exception != null)
            {
                builder.Append(exception.Message);
                builder.Append(exception.StackTrace);
                builder.Append(",");
            }

            builder.Append(details);

            // Only ProcessAsync's missing-script branch passes a null exception; the other two
            // callers always pass one.
            if (exception != null)
            {
                await _logManager.ErrorAsync<ScheduledImporterManager>(database, exception, "Error running scheduled importer {0}", name).ConfigureAwait(false);
            }
            else
            {
                await _logManager.ErrorAsync<ScheduledImporterManager>(database, "Scheduled importer {0} is missing a pre processor script", name).ConfigureAwait(false);
            }

            // Repository failures are caught and logged, so an error while writing the batch is
            // not rethrown to ProcessAsync.
            try
            {
                var batchRepository = _batchRepositoryFunc.Invoke(database);
                var importMessageRepository = _importMessageRepositoryFunc.Invoke(database);

                // Status is TIMEOUT only when the exception's exact type is TimeoutException;
                // subclasses and other errors give ERRORED. The name is the importer name, a dash
                // and the local time as 14 digits. DateTime.Now is read separately for DateAdded
                // and for the name.
                var batch = new BOL.Domain.Batches.Batch
                {
                    AllFail = 1,
                    AutoImportId = scheduledImporter.ImporterId,
                    ImportStatus = exception?.GetType() == typeof(TimeoutException) ? ImportStatus.TIMEOUT : ImportStatus.ERRORED,
                    InputSource = name,
                    DateAdded = DateTime.Now,
                    Name = name + "-" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                    UpdateUserId = 0
                };

                // The returned id links the error message created next to this batch.
                var batchId = await batchRepository.AddAsync(batch, true, null).ConfigureAwait(false);

                var importMessage = new ImportMessage
                {
                    BatchId = batchId,
                    MessageType = ImportMessageType.ERROR,
                    StringValue = builder.ToString()
                };

                await importMessageRepository.AddAsync(importMessage).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                await _logManager.ErrorAsync<ScheduledImporterManager>(database, e, "Error creating failed batch scheduled importer {0}", importer?.Name).ConfigureAwait(false);
            }
        }
    }
}
