/*
 * Configures AutoMapper conversions from stored-procedure result rows in the data layer to batch,
 * importer, commit and calculation domain objects. All maps are registered in the profile
 * constructor, so they become available once the profile is added to a mapper configuration.
 * Members not listed explicitly are left to AutoMapper's name-matching convention. The
 * calendar-style maps derive their import status through CalendarEventStatusService rather than
 * copying a stored column.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.DAL.Results.Batches;
using RENBEBEX.DAL.Results.Importers;
using RENBEBEX.BOL.Services.Calendars;

namespace RENBEBEX.DAL.Repositories.Mappings.Batches
{
    public class BatchProfile : BaseAlriViobaseProfile
    {
        public BatchProfile()
        {
            // The summary status is preferred and the plain import status is only a fallback: with
            // lImportSummaryStatusID null and lImportStatusID 3, the service receives ImportStatus
            // value 3. A null embedded file id is passed as 0. The two-argument MapFrom form is
            // used so the service call runs as a resolver; the destination argument is ignored.
            CreateMap<usp_Batch_ListDailySummarySelected_Result, BOL.Domain.Batches.BatchSampleCalendar>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lBatchID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sFileName))
                .ForMember(d => d.DateAdded, o => o.MapFrom(s => s.dtDate))
                .ForMember(d => d.ImportStatus, o => o.MapFrom((s, _) => CalendarEventStatusService.GetBatchImportStatus((BOL.Domain.Enums.Importing.ImportStatus)(s.lImportSummaryStatusID ?? s.lImportStatusID), s.lEmbeddedFileId ?? 0)))
                .ForMember(d => d.NumberOfImportedRecords, o => o.MapFrom(s => s.lCount))
                ;

            // Only the auto-import id and name are mapped explicitly; any other BatchAggregated
            // members depend on matching names in the result.
            CreateMap<usp_Batch_ListDailySummaryAggregated_Result, BOL.Domain.Batches.BatchAggregated>()
                .ForMember(d => d.AutoImportId, o => o.MapFrom(s => s.lAutoImportId))
                .ForMember(d => d.AutoImportName, o => o.MapFrom(s => s.sAutoImport))
                ;

            // Applies the same field choices and status rule as the selected-summary map, so both
            // daily summary procedures produce identical BatchSampleCalendar objects.
            CreateMap<usp_Batch_ListDailySummary_Result, BOL.Domain.Batches.BatchSampleCalendar>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lBatchID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sFileName))
                .ForMember(d => d.NumberOfImportedRecords, o => o.MapFrom(s => s.lCount))
                .ForMember(d => d.DateAdded, o => o.MapFrom(s => s.dtDate))
                .ForMember(d => d.ImportStatus, o => o.MapFrom((s, _) => CalendarEventStatusService.GetBatchImportStatus((BOL.Domain.Enums.Importing.ImportStatus)(s.lImportSummaryStatusID ?? s.lImportStatusID), s.lEmbeddedFileId ?? 0)))
                ;

            // Here the date comes from dtAdded rather than dtDate, and the embedded file id
            // property is spelled lEmbeddedFileID on this result type.
            CreateMap<usp_Batch_ListSelected_Result, BOL.Domain.Batches.BatchCalendar>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lBatchID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sFileName))
                .ForMember(d => d.AutoImportName, o => o.MapFrom(s => s.sAutoImport))
                .ForMember(d => d.DateAdded, o => o.MapFrom(s => s.dtAdded))
                .ForMember(d => d.ImportStatus, o => o.MapFrom((s, _) => CalendarEventStatusService.GetBatchImportStatus((BOL.Domain.Enums.Importing.ImportStatus)(s.lImportSummaryStatusID ?? s.lImportStatusID), s.lEmbeddedFileID ?? 0)))
                ;

            // Mirrors the selected-list map member for member, so changes to the status rule must
            // be made in every calendar map.
            CreateMap<sp_ListBatch_Result, BOL.Domain.Batches.BatchCalendar>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lBatchID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sFileName))
                .ForMember(d => d.AutoImportName, o => o.MapFrom(s => s.sAutoImport))
                .ForMember(d => d.DateAdded, o => o.MapFrom(s => s.dtAdded))
                .ForMember(d => d.ImportStatus, o => o.MapFrom((s, _) => CalendarEventStatusService.GetBatchImportStatus((BOL.Domain.Enums.Importing.ImportStatus)(s.lImportSummaryStatusID ?? s.lImportStatusID), s.lEmbeddedFileID ?? 0)))
                ;

            // Unlike the daily aggregated map, only AutoImportName is set explicitly here.
            CreateMap<sp_ListBatchAggregated_Result, BOL.Domain.Batches.BatchAggregated>()
                .ForMember(d => d.AutoImportName, o => o.MapFrom(s => s.sAutoImport))
                ;

            CreateMap<AutoImporter_Result, BOL.Domain.Batches.BatchImporter>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lAutoImportID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sImporter))
                ;

            // ImportStatus is a direct nullable cast, so a null stored status stays null instead
            // of going through the calendar status service.
            CreateMap<BatchResult, BOL.Domain.Batches.Batch>()
                .ForMember(d => d.HasBeenChecked, o => o.MapFrom(s => s.bChecked))
                .ForMember(d => d.HasBeenDeleted, o => o.MapFrom(s => s.bDeleted))
                .ForMember(d => d.DateAdded, o => o.MapFrom(s => s.dtAdded))
                .ForMember(d => d.DateChecked, o => o.MapFrom(s => s.dtChecked))
                .ForMember(d => d.DateLastProcess, o => o.MapFrom(s => s.dtLastProcess))
                .ForMember(d => d.DateRecordsEnd, o => o.MapFrom(s => s.dtRecordsEnd))
                .ForMember(d => d.DateRecordsStart, o => o.MapFrom(s => s.dtRecordsStart))
                .ForMember(d => d.DateUpdate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lBatchId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sFileName))
                .ForMember(d => d.UpdateUsername, o => o.MapFrom(s => s.sName))
                .ForMember(d => d.ImportStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ImportStatus?)s.lImportStatusId))
                .ForMember(d => d.OriginalDataFileId, o => o.MapFrom(s => s.lOriginalDataFileEmbeddedFileId))
                .ForMember(d => d.NumberOfRecordsDiscarded, o => o.MapFrom(s => s.lDiscarded))
                .ForMember(d => d.NumberOfRecordsImported, o => o.MapFrom(s => s.lImportedRecords))
                .ForMember(d => d.NumberOfRecordsToBeResolved, o => o.MapFrom(s => s.lOutstandingRecords))
                .ForMember(d => d.NumberOfRecordsOriginallyInBatch, o => o.MapFrom(s => s.lRecords))
                .ForMember(d => d.NumberOfRecordsManuallyCommitted, o => o.MapFrom(s => s.lProcessCommitted))
                .ForMember(d => d.NumberOfRecordsManuallyRejected, o => o.MapFrom(s => s.lProcessRejected))
                .ForMember(d => d.NumberOfRecordsPlacedInImportProcessor, o => o.MapFrom(s => s.lRecordsPlacedInImportProcessor))
                .ForMember(d => d.NumberOfRecordsMovedToNewBatch, o => o.Ignore())
                .ForMember(d => d.IsFileLinked, o => o.MapFrom(s => s.bFileLinked))
                ;

            // KeyValuePair has no settable members, so the pair is built directly from the batch
            // id as key and the file name as value.
            CreateMap<OutstandingBatchResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lBatchId, s.sFileName))
                ;

            // No member rules are given, so every CommitDetails property relies entirely on a
            // same-named property in the commit result.
            CreateMap<Results.Importing.CommitBatchResult, BOL.Domain.Importing.CommitDetails>()
                ;

            CreateMap<BatchCalculationResult, BOL.Domain.Batches.BatchCalculation>()
                .ForMember(d => d.CalculationType, o => o.MapFrom(s => (BOL.Domain.Enums.Calculations.CalculationType?)s.yCalcType))
                .ForMember(d => d.CalculationId, o => o.MapFrom(s => s.lObjectId))
                ;
        }
    }
}
