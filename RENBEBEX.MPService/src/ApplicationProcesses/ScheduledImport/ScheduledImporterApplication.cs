/*
 * Runs the pre-process PowerShell scripts of overdue scheduled imports and records a failed batch
 * when one cannot run or reports failure. For each database that is not a gateway, the overdue
 * schedules are read and each importer is loaded. The schedule is then marked as begun and the
 * importer's script runs in a fresh runspace, given a connection string and the importer id. The
 * caller waits up to a timeout and then inspects the script's last output object. Every failure
 * path ends in CreateFailedBatchAsync, and EndCheckAsync is called in a finally block for each
 * overdue schedule.
 */
using AutoMapper;

using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.BOL.Interfaces.Services;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace RENBEBEX.MPService.ApplicationProcesses.ScheduledImport
{
    public class ScheduledImporterApplication
    {
        /// <summary>
        /// Repositories are produced per database by these factories, so one application instance
        /// serves any number of databases.
        /// </summary>
        private readonly Func<MP5Database, IAutoImportScheduledImportRepository> _scheduledImportRepositoryFunc;
        private readonly Func<MP5Database, IAutoImportRepository> _autoImportRepositoryFunc;

        private readonly Func<MP5Database, IBatchRepository> _batchRepositoryFunc;
        private readonly Func<MP5Database, IImportMessageRepository> _importMessageRepositoryFunc;

        private readonly IMapper _mapper;
        private readonly ILogger _logger;

        public ScheduledImporterApplication(
            Func<MP5Database, IAutoImportScheduledImportRepository> scheduledImportRepositoryFunc,
            Func<MP5Database, IAutoImportRepository> autoImportRepositoryFunc,
            Func<MP5Database, IBatchRepository> batchRepositoryFunc,
            Func<MP5Database, IImportMessageRepository> importMessageRepositoryFunc,
            IMapper mapper,
            Func<ILogger> funcLogger)
        {
            _scheduledImportRepositoryFunc = scheduledImportRepositoryFunc;
            _autoImportRepositoryFunc = autoImportRepositoryFunc;
            _batchRepositoryFunc = batchRepositoryFunc;
            _importMessageRepositoryFunc = importMessageRepositoryFunc;
            _mapper = mapper;

            // The logger is resolved once, when the object is constructed, and shared by every
            // later call.
            _logger = funcLogger.Invoke();
        }

        public async Task ProcessAsync(IReadOnlyCollection<MP5Database> databases, int timeoutInMinutes)
        {
            // Gateway databases are skipped entirely.
            foreach (var database in databases.Where(x => !x.IsGatewayDatabase))
            {
                // A failure here, such as reading the overdue list, is logged and the loop moves
                // on to the next database.
                try
                {
                    var scheduledImportRepository = _scheduledImportRepositoryFunc.Invoke(database);
                    var autoImportRepository = _autoImportRepositoryFunc.Invoke(database);

                    var results = await scheduledImportRepository.GetOverdueAsync().ConfigureAwait(false);
                    foreach (var scheduledImporter in results)
                    {
                        // The importer starts as null so catch and finally can run when GetAsync
                        // fails; CreateFailedBatchAsync checks for null and the final log line
                        // uses ?. for this case.
                        AutoImport importer = null;

                        // This flag becomes true only when RunScript returns without throwing,
                        // even if ProcessResults recorded a failed batch for the script's output.
                        var successful = false;

                        try
                        {
                            importer = await autoImportRepository.GetAsync(scheduledImporter.ImporterId).ConfigureAwait(false);

                            // If GetAsync returns null, dereferencing Name throws and the catch
                            // below records the failure.
                            _logger.Info("Starting Scheduled Importer Check on " + database.DatabaseName + " / " + importer.Name);

                            // The finally block calls EndCheckAsync even when the failure happened
                            // before this call, so EndCheckAsync can run without a matching begin.
                            await scheduledImportRepository.BeginCheckAsync(scheduledImporter.Id).ConfigureAwait(false);

                            if (!string.IsNullOrEmpty(importer.PreProcessScript))
                            {
                               await RunScript(database, scheduledImportRepository, scheduledImporter, importer, timeoutInMinutes).ConfigureAwait(false);

                               successful = true;
                            }
                            else
                            {
                                // A blank or missing script is recorded with a null exception,
                                // which gives the batch PreProcessFail status; the flag stays
                                // false.
                                await CreateFailedBatchAsync(database, scheduledImporter, importer, null, "PreProcessor script missing").ConfigureAwait(false);

                                _logger.Debug("Preprocessor script missing " + database.DatabaseName + " / " + importer.Name);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A TimeoutException thrown by RunScript reaches here and gives the
                            // batch PreProcessTimeout status.
                            await CreateFailedBatchAsync(database, scheduledImporter, importer, ex, string.Empty).ConfigureAwait(false);
                        }
                        finally
                        {
                            await scheduledImportRepository.EndCheckAsync(scheduledImporter.Id, successful).ConfigureAwait(false);

                            _logger.Info("Completed Scheduled Importer Check on " + database.DatabaseName + " / " + importer?.Name);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message joins the database name, exception message and stack trace with
                    // no separators other than one comma.
                    var builder = new StringBuilder();
                    builder.Append("Error processing scheduled importers for : ");
                    builder.Append(database.DatabaseName);
                    builder.Append(",");
                    builder.Append(ex.Message);
                    builder.Append(ex.StackTrace);

                    _logger.Error(builder.ToString());
                }
            }
        }

        /// <summary>
        /// Runs the importer's script in its own runspace and waits synchronously for a terminal
        /// state; the script's output is then inspected, or TimeoutException is thrown if the wait
        /// expires.
        /// </summary>
        private async Task RunScript(
            MP5Database database,
            IAutoImportScheduledImportRepository scheduledImportRepository,
            ScheduledImporter scheduledImporter,
            AutoImport importer,
            int timeoutInMinutes)
        {
            var script = importer.PreProcessScript;

            // A new runspace is created per import and disposed afterwards, so no variables or
            // state carry over between scripts.
            using (var runspace = RunspaceFactory.CreateRunspace())
            {
                runspace.Open();

                // The script sees two session variables, $connectionString, mapped from the
                // database object, and $importerId.
                runspace.SessionStateProxy.SetVariable("connectionString", _mapper.Map<string>(database));
                runspace.SessionStateProxy.SetVariable("importerId", scheduledImporter.ImporterId);

                using (var pipeline = runspace.CreatePipeline())
                {
                    pipeline.Commands.AddScript(script);
                    // Input is closed because the script receives no pipeline input.
                    pipeline.Input.Close();

                    var finished = new ManualResetEventSlim(false);
                    pipeline.StateChanged += (sender, e) =>
                    {
                        var state = e.PipelineStateInfo.State;
                        // Completed, Failed and Stopped are the end states; any of them releases
                        // the wait below.
                        if (state == PipelineState.Completed || state == PipelineState.Failed || state == PipelineState.Stopped)
                        {
                            finished.Set();
                        }
                    };

                    pipeline.InvokeAsync();

                    // The wait blocks this thread for up to timeoutInMinutes; for example, 15
                    // minutes gives 15 * 60 * 1000 = 900000 ms. The event is set once the
                    // pipeline finishes, so a false return means the script is still
                    // running.
                    if (!finished.Wait(timeoutInMinutes * 60 * 1000))
                    {
                        // The pipeline is stopped and the runspace closed before throwing, so the
                        // caller records a timeout with no script still running.
                        pipeline.Stop();

                        runspace.Close();

                        throw new System.TimeoutException();
                    }
                    else
                    {
                        await ProcessResults(database, scheduledImportRepository, scheduledImporter, importer, pipeline).ConfigureAwait(false);
                    }

                    runspace.Close();
                }
            }
        }

        /// <summary>
        /// The script is expected to emit one result object, read dynamically; Completed,
        /// Exception, StackTrace and ErrorDetails are read on failure, FilePath and DataCount on
        /// success.
        /// </summary>
        private async Task ProcessResults(
            MP5Database database,
            IAutoImportScheduledImportRepository scheduledImportRepository,
            ScheduledImporter scheduledImporter,
            AutoImport importer,
            Pipeline pipeline)
        {
            var results = pipeline.Output.ReadToEnd();

            dynamic powershellRunner = null;

            // Only the last output object is kept; earlier ones are overwritten.
            foreach (dynamic result in results)
            {
                powershellRunner = result;

            }

            // The run is a failure if the error stream had entries, nothing was output, or the
            // result reports Completed as false; the null check short-circuits before Completed is
            // read.
            if (pipeline.HadErrors
                || powershellRunner == null
                || powershellRunner.Completed == false)
            {
                Exception exception = null;
                var details = string.Empty;

                if (powershellRunner != null)
                {
                    exception = (Exception)powershellRunner.Exception;
                    details = (string)string.Concat(powershellRunner.StackTrace, " :: ", powershellRunner.ErrorDetails);
                }

                // Each error-stream record is appended followed by ", ", for example "a, b, ".
                foreach (var outputItem in pipeline.Error.ReadToEnd())
                {
                    details = details + outputItem.ToString() + ", ";
                }

                await CreateFailedBatchAsync(database, scheduledImporter, importer, exception, details).ConfigureAwait(false);
            }
            else
            {
                // On success nothing is stored here; a file path is only logged when present.
                if (powershellRunner.FilePath != null && powershellRunner.FilePath != string.Empty)
                {
                    _logger.Info("Created Scheduled Import file" + powershellRunner.FilePath + " with " + powershellRunner.DataCount + " records to import");
                }
            }
        }

        /// <summary>
        /// Logs the failure and then writes a failed batch plus one import message holding the same
        /// text.
        /// </summary>
        private async Task CreateFailedBatchAsync(
            MP5Database database,
            ScheduledImporter scheduledImporter,
            AutoImport importer,
            Exception exception,
            string details)
        {
            // The text is built as database name, importer name when known, exception message and
            // stack trace when present, then details, with a comma after each part.
            var builder = new StringBuilder();
            builder.Append(database.DatabaseName);
            builder.Append(",");

            var inputSource = string.Empty;
            // The importer is null when loading it failed, so the input source stays empty and the
            // name part is left out.
            if (importer != null)
            {
                inputSource = importer.Name;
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

            _logger.Error("Error running scheduled importer :: " + builder.ToString());

            try
            {
                var batchRepository = _batchRepositoryFunc.Invoke(database);
                var importMessageRepository = _importMessageRepositoryFunc.Invoke(database);

                // The status compares the exact type, so only a TimeoutException itself, not a
                // derived type, gives PreProcessTimeout. The name is the input source, a hyphen,
                // and a 14-digit local timestamp in year-month-day-hour-minute-second order.
                var batch = new Batch
                {
                    AllFail = 1,
                    AutoImportId = scheduledImporter.ImporterId,
                    ImportStatus = exception != null && exception.GetType() == typeof(System.TimeoutException) ? ImportStatus.PreProcessTimeout : ImportStatus.PreProcessFail,
                    InputSource = inputSource,
                    DateAdded = DateTime.Now,
                    Name = inputSource + "-" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture)
                };

                // The id returned by the insert links the import message to this batch.
                var batchId = await batchRepository.AddAsync(batch).ConfigureAwait(false);

                var importMessage = new ImportMessage
                {
                    BatchId = batchId,
                    MessageType = ImportMessageType.MarkAllRecordsAsError,
                    StringValue = builder.ToString()
                };

                await importMessageRepository.AddAsync(importMessage).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.Error("Error logging error :: " + ex.Message + " :: " + ex.StackTrace + " : Original error : " + builder.ToString());
            }
        }
    }
}
