/*
 * Reads importer definitions from the MP5DB store and deletes imported batches. The constants are
 * base-style codes, and the methods filter and branch on them. GetImporters keeps importers with
 * one of six styles, or seven when scheduled importers are asked for, and a positive id.
 * ListAllAsync returns only each import folder's id, name and style. GetAutoImportFullDetails
 * builds one importer and, for the scheduled style, adds its schedule and parameters through a
 * mapper taken from ServiceLocator.
 */
using BOL.ClientData;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importers;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL.Results.Importers;

namespace RENBEBEX.DAL.Repositories.Importers
{
    public class AutoImportRepository : baseMP5DBRepository, IAutoImportRepository
    {
        #region Import Types
        public const string NetcenPollutionAImport = "MTYPE451";
        public const string ShellOpenPathBeamAImport = "MTYPE452";
        public const string CemTestImportA = "MTYPE453";
        public const string AndoverControlsAImport = "MTYPE458";
        public const string DatabaseGridTagImport = "MTYPE459";
        public const string Ga94ImportA = "MTYPE461";
        public const string SograisaImport = "MTYPE462";
        public const string NetcenImport = "MTYPE463";
        public const string DatabaseListTagImport = "MTYPE464";
        public const string LabFileImport = "MTYPE466";
        public const string DatabaseGridVariableHeaderImport = "MTYPE469";
        public const string DatabaseListImport = "MTYPE468";
        #endregion

        #region Importer Styles
        public const string MprImport = "MTYPE460";
        public const string ListImport = "MTYPE457";
        public const string GridVariableHeaderImport = "MTYPE454";
        public const string GridSamplepointHeaderImport = "MTYPE455";
        public const string GridSourceHeaderImport = "MTYPE456";
        public const string AutoDetectFormatImport = "MTYPE470";
        /// <summary>
        /// AutoImporterRepository holds the same code as _scheduledImport, and the scheduled
        /// branches in both classes depend on the two matching.
        /// </summary>
        public const string ScheduledImport = "MTYPE471";
        #endregion

        public void DeleteImportedData(int batchId, UserPrincipalities userPrincipalities)
        {
            // The batch is deleted under the updating desktop user's id, and then the favourites
            // entry keyed by "BATCH" and the batch id is removed.
            MP5DB.usp_Batch_Delete(batchId, userPrincipalities.GetUpdateDesktopUserId()); 
            MP5DB.RemoveFromFavourites("BATCH", batchId);
        }

        public List<Importer> GetImporters(bool includeScheduledImporters)
        {
            var results = MP5DB.sp_ListAutoImport(false);

            var validImportTypes = new List<string>
            {
                GridVariableHeaderImport,
                ListImport,
                MprImport,
                AutoDetectFormatImport,
                GridSamplepointHeaderImport,
                GridSourceHeaderImport
            };

            // Scheduled importers are opt-in. Without this flag, an importer whose style is
            // ScheduledImport fails the filter below.
            if (includeScheduledImporters)
            {
                validImportTypes.Add(ScheduledImport);
            }

            // For example, a ListImport row with id 0 is dropped. A null or empty
            // sPreProcessScript gives false as the last argument, and any non-empty script gives
            // true.
            return (from t in results where validImportTypes.Contains(t.sBaseStyle) && t.lAutoImportID > 0 select new Importer(t.lAutoImportID, t.sName, t.sBaseStyle, t.sEmbedFilter, t.sPreProcessScript != null && t.sPreProcessScript.Length > 0)).ToList();
        }

        public Task<List<Importer>> ListAllAsync()
        {
            // There is no cancellation. If this starts inside a parent task that allows
            // attachment, the parent does not finish until this one does.
            return Task.Factory.StartNew(() =>
            {
                var results = MP5DB.sproc_LoadBatchLog_ImportFolders(false);

                return (from t in results
                        select new Importer
                        {
                            lAutoImportID = t.lAutoImportID,
                            sName = t.sName,
                            sBaseStyle = t.sBaseStyle
                        }).ToList();
            }, CancellationToken.None, TaskCreationOptions.AttachedToParent, TaskScheduler.Default);
        }

        public Importer GetAutoImportFullDetails(int importId)
        {
            Importer importer = null;

            // Only the first row is used. With no row, importer stays null and null is returned.
            var result = MP5DB.GetAutoImport(importId, 0).FirstOrDefault();

            if (result != null)
            {
                importer = new Importer(result);

                if (result.sBaseStyle == ScheduledImport)
                {
                    var scheduledImporter = MP5DB.GetScheduledImport(importId);

                    // If a scheduled-style importer has no schedule row, it is returned without a
                    // schedule or parameters.
                    if (scheduledImporter != null)
                    {
                        var mapper = ServiceLocator.Current.Create<AutoMapper.IMapper>();
                        importer.ScheduledImporter = mapper.Map<BOL.Domain.Importers.ScheduledImporter>(scheduledImporter);

                        var parameters = MP5DB.GetScheduledImportParameters(importId);
                        importer.ScheduledImporterParameters = mapper.Map<IEnumerable<BOL.Domain.Importers.ScheduledImporterParameter>>(parameters, opts => opts.Items.Add("HideValue", true));
                    }
                }
            }

            return importer;
        }
    }
}
