/*
 * Data access for auto-importers and their imported batches, built on the MP5DB context from
 * baseMP5DBRepository. Most methods wrap one stored procedure or table query and map the rows to
 * Importer objects. Deletes also remove the matching favourite, keyed by an "AUTOI" or "BATCH"
 * prefix. SaveAutoImporter and GetAutoImportFullDetails also store or load schedule and parameter
 * records for importers whose base style is ScheduledImport.
 */
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using RENBEBEX.DAL.SprocResults.AutoImporters;
using BOL.ClientData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class AutoImportRepository : baseMP5DBRepository, IAutoImportRepository
    {
        /// <summary>
        /// Base-style codes compared against sBaseStyle on importer rows; GetImporters accepts only
        /// seven of them, and ScheduledImport turns on the schedule handling in saving and loading.
        /// </summary>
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
        public const string MprImport = "MTYPE460";
        public const string ListImport = "MTYPE457";
        public const string GridVariableHeaderImport = "MTYPE454";
        public const string GridSamplepointHeaderImport = "MTYPE455";
        public const string GridSourceHeaderImport = "MTYPE456";
        public const string AutoDetectFormatImport = "MTYPE470";
        public const string ScheduledImport = "MTYPE471";
        /// <summary>
        /// Import status value written to a batch by SetBatchStatusAsSuccessful.
        /// </summary>
        private const int ImportSuccessful = 14;

        public void SetBatchStatusAsSuccessful(int batchId)
        {
            // First throws if no batch has this id, and the new status only persists once
            // SaveChanges runs.
            MP5DB.tblBatches.First(x => x.lBatchID == batchId).lImportStatusID = ImportSuccessful;
            MP5DB.SaveChanges();
        }

        public void DeleteAutoImporter(int importerId, int userId)
        {
            // The favourite is removed after the stored procedure, using the same "AUTOI" key
            // prefix that ListDeletedImports strips back off.
            MP5DB.sp_DeleteAutoImport(importerId, userId, 1);
            MP5DB.RemoveFromFavourites("AUTOI", importerId);
        }

        public void DeleteImportedData(int batchId, int userId)
        {
            MP5DB.usp_Batch_Delete(batchId, userId);
            MP5DB.RemoveFromFavourites("BATCH", batchId);
        }

        public Importer LoadDeletedImporter(int importerId)
        {
            // Passes 1 as the second argument, whereas GetAutoImportFullDetails passes 0 for
            // active importers; returns null when no row comes back.
            var importers = MP5DB.GetAutoImport(importerId, 1)
                .Select(x => new Importer(x));

            return importers.FirstOrDefault();
        }

        public List<Importer> GetImporters()
        {
            IEnumerable<sp_ListAutoImport_Result> allImports = MP5DB.sp_ListAutoImport(false);
            // Only these base styles are listed; rows of other styles, and rows with an id of zero
            // or less, are dropped. The last constructor argument is true only when the
            // pre-process script is non-empty.
            var validImportTypes = new List<string> {GridVariableHeaderImport, ListImport, MprImport, AutoDetectFormatImport, GridSamplepointHeaderImport, GridSourceHeaderImport, ScheduledImport };
            var items = allImports.Where(t => validImportTypes.Contains(t.sBaseStyle) && t.lAutoImportID > 0).Select(t => new Importer(t.lAutoImportID, t.sName, t.sBaseStyle, t.sEmbedFilter, t.sPreProcessScript != null && t.sPreProcessScript.Length > 0));

            return items.ToList();
        }

        public IEnumerable<Importer> ListDeletedImports()
        {
            return MP5DB.usp_AutoImport_ListDeleted(1)
                .Select(t => new Importer
                {
                    lAutoImportID = int.Parse(t.sKey.Replace("AUTOI", ""), CultureInfo.InvariantCulture),
                    sName = t.Name
                })
                .ToList();
        }
        
        public async Task<List<Importer>> ListAllAsync()
        {
            // Runs the synchronous query on a thread-pool task so callers can await it; passing
            // CancellationToken.None means it cannot be cancelled.
            return await Task.Factory.StartNew(() =>
            {
                var items = MP5DB.sproc_LoadBatchLog_ImportFolders(false).Select(
                        t => new Importer { lAutoImportID = t.lAutoImportID, sName = t.sName, sBaseStyle = t.sBaseStyle })
                    .ToList();

                return items;
            }, CancellationToken.None, TaskCreationOptions.AttachedToParent, TaskScheduler.Default);
        }

        public Importer GetAutoImportFullDetails(int importId)
        {
            Importer importer = null;
            const int active = 0;

            // Null is returned when no active importer has this id.
            var details = MP5DB.GetAutoImport(importId, active).FirstOrDefault();

            if (details != null)
            {
                importer = new Importer(details);
                if (details.sBaseStyle == ScheduledImport)
                {
                    // Schedule details are loaded only for scheduled importers, and parameters
                    // only when a schedule row exists, so ScheduledImporter can stay unset.
                    var scheduledDetails = MP5DB.GetScheduledImport(importId);
                    if (scheduledDetails != null)
                    {
                        var mapper = ServiceLocator.Current.Create<AutoMapper.IMapper>();
                        importer.ScheduledImporter = mapper.Map<RENBEBEX.BOL.Domain.Importers.ScheduledImporter>(scheduledDetails);
                        var scheduledParameterDetails = MP5DB.GetScheduledImportParameters(importId);
                        // The "HideValue" item is handed to the parameter mapping only, not to the
                        // mapping of the schedule itself.
                        importer.ScheduledImporterParameters = mapper.Map<IEnumerable<RENBEBEX.BOL.Domain.Importers.ScheduledImporterParameter>>(scheduledParameterDetails, opts => opts.Items.Add("HideValue", true));
                        
                    }
                }
            }

            return importer;
        }
              
        public int SaveAutoImporter(Importer importer)
        {
            // Booleans become 1 or 0 for the procedure, except DetectHeadersOverMultipleRows,
            // which maps true to 2 and false to 1; an lUnitID of 0 is sent as null. The result is
            // the id of the saved row, or null when the procedure returns none.
            var autoImportId = MP5DB.usp_AutoImport_SaveFullDetailsFromWeb(
                importer.lAutoImportID, importer.sName, importer.sBaseStyle, importer.sSeparator,
                importer.DefaultComment, importer.CreateMissingResolves ? 1 : 0, importer.Location, importer.StringDelimeter,
                importer.TrimSpaces == true ? 1 : 0,
                importer.BlankReplacement, importer.ErrorValue, importer.ErrorReplacement,
                importer.AutoCommit == true ? 1 : 0, importer.RetainFullFileOnIssue == true ? 1 : 0,
                importer.ClearUncommittedWhenDone == true ? 1 : 0, importer.RetainFullFileOnUnresolvedColumn == true ? 1 : 0,
                importer.DetectHeadersOverMultipleRows == true ? 2 : 1, importer.DoNotAutomaticallyCommitDuplicates, importer.DateFormat, 
                importer.AutoApproveRecords, importer.EmbedFileTypes,
                importer.EmbedLinkOnBatch, importer.EmbedLinkOnSamplePoint, importer.EmbedLinkOnSampleRef, importer.EmbedLinkOnLabRef, importer.Comment, importer.UpdateUser, importer.ClearDuplicatesWhenDone, importer.AssumeBlankEntriesAreSameAsRowAbove, importer.lVariableID,
                importer.lUnitID == 0 ? null : importer.lUnitID,
                importer.lSiteID, importer.lSamplePointID, importer.lSourceID, importer.lSampleTypeID,
                importer.ImporterCulture).Select(x => x.lAutoImportID).FirstOrDefault();

            if (autoImportId != null)
            {
                // Saving with any other base style deletes the stored schedule, so moving an
                // importer away from ScheduledImport clears it.
                if (importer.sBaseStyle == ScheduledImport)
                {
                    // Scheduled importers must have ScheduledImporter and
                    // ScheduledImporterParameters set here; FrequencyUnit is narrowed to a byte
                    // for the procedure.
                    MP5DB.SaveScheduledImport(autoImportId.Value, importer.ScheduledImporter.GetDataFrom, importer.ScheduledImporter.NextCheckOn, importer.ScheduledImporter.Frequency, Convert.ToByte(importer.ScheduledImporter.FrequencyUnit));
                    foreach (var param in importer.ScheduledImporterParameters)
                    {
                        // Encrypted parameters with a null or empty value are not sent, so a blank
                        // encrypted value never overwrites the stored one through this call;
                        // unencrypted parameters are always saved.
                        if(param.Encrypted == false || !String.IsNullOrEmpty(param.Value))
                        {
                            MP5DB.SaveScheduledImportParameter(autoImportId.Value, param.Name, param.Value, param.Encrypted);
                        }
                    }
                }
                else
                {
                    MP5DB.DeleteScheduledImport(autoImportId.Value);
                }

                return autoImportId.Value;
            }
            else
            {
                // Thrown when the procedure returns no id, before any schedule record is touched.
                throw new Exception("Could not update importer!");
            }
        }

        public IReadOnlyList<sp_ListAutoImport_Result> GetAutoImports()
        {
            // Unlike GetImporters, returns the raw rows for every base style, still dropping ids
            // of zero or less.
            return MP5DB.sp_ListAutoImport(false).Where(x=>x.lAutoImportID > 0).ToList();
        }
    }
}
