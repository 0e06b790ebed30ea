/*
 * Checks in a field visit uploaded from a mobile client and writes its sample data into a new
 * import batch. CheckInVisitAsync is the single public entry point: it checks the user's database
 * access, creates a batch, links the raw upload to it, and walks every sample point and sample to
 * commit datums through the data manager. It then marks the checkout as checked in and, for a
 * visit already known to the system, refreshes completion, sample-taken dates and alerts. The
 * private helpers share no state beyond the injected repositories and pass the batch, visit and
 * user along explicitly. The batch's import status and counts are set only after every sample has
 * been processed.
 */
namespace RENBEBEX.BOL.Managers.MonitoringSchedules;

using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Data;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Samples;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Services.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using System.Globalization;

/// <summary>
/// Check-in manager for field visits; each call works only on its arguments and the repositories,
/// so one instance can serve many check-ins.
/// </summary>
public class VisitCheckInManager(
    IVisitRecordRepository visitRepository,
    IUsersRepository usersRepository,
    IBatchRepository batchRepository,
    IDataManager dataManager,
    IDatabaseRepository databaseRepository,
    IEntryDateCalculation entryDateCalculation,
    IVisitRecordSamplePointRepository visitSamplePointRepository,
    ISampleTemplateRepository sampleTemplateRepository,
    ISampleTypeRepository sampleTypeRepository,
    IVisitRecordUploadRawDataRepository visitRecordUploadRawDataRepository,
    IVisitRecordCheckoutRepository visitRecordCheckoutRepository,
    IVisitRecordSampleRepository visitRecordSampleRepository,
    IVisitRecordSampleTypeRepository visitRecordSampleTypeRepository,
    IVisitRecordQAQCRepository visitRecordQaQcRepository,
    IVisitRecordDataSourceRepository visitRecordDataSourceRepository,
    IMonitoringScheduleRepository monitoringScheduleRepository,
    ISampleTemplateManager sampleTemplateManager,
    IVisitRecordDataRepository visitRecordDataRepository,
    ISampleBarcodeRepository sampleBarcodeRepository,
    ISampleRepository sampleRepository) : IVisitCheckInManager
{
    #region Setup

    /// <summary>
    /// Fallback visit name for a visit with no system record; the batch name itself is only set
    /// when that record exists.
    /// </summary>
    private const string _unknownVisit = "UNKNOWN_VISIT";

    /// <summary>
    /// Variable values starting with this character or the next one are treated as already stored
    /// and are never committed as datums.
    /// </summary>
    private const string _valueAlreadyPresentKey1 = "~";
    private const string _valueAlreadyPresentKey2 = "¬";
    /// <summary>
    /// Value a Check On/Off, True/False or Yes/No variable carries when the user left it unset;
    /// such items are skipped.
    /// </summary>
    private const string _notSetValue = "2";
    private const int _sampleTaken_Pending = 0;

    /// <summary>
    /// Each injected dependency is held in a readonly field; apart from these and the constants,
    /// the manager keeps no state between calls.
    /// </summary>
    private readonly IVisitRecordRepository _visitRepository = visitRepository;
    private readonly IUsersRepository _usersRepository = usersRepository;
    private readonly IBatchRepository _batchRepository = batchRepository;
    private readonly IDataManager _dataManager = dataManager;
    private readonly IEntryDateCalculation _entryDateCalculation = entryDateCalculation;
    private readonly IDatabaseRepository _databaseRepository = databaseRepository;
    private readonly IVisitRecordSamplePointRepository _visitSamplePointRepository = visitSamplePointRepository;
    private readonly ISampleTemplateRepository _sampleTemplateRepository = sampleTemplateRepository;
    private readonly ISampleTypeRepository _sampleTypeRepository = sampleTypeRepository;
    private readonly IVisitRecordUploadRawDataRepository _visitRecordUploadRawDataRepository = visitRecordUploadRawDataRepository;
    private readonly IVisitRecordCheckoutRepository _visitRecordCheckoutRepository = visitRecordCheckoutRepository;
    private readonly IVisitRecordSampleRepository _visitRecordSampleRepository = visitRecordSampleRepository;
    private readonly IVisitRecordSampleTypeRepository _visitRecordSampleTypeRepository = visitRecordSampleTypeRepository;
    private readonly IVisitRecordQAQCRepository _visitRecordQAQCRepository = visitRecordQaQcRepository;
    private readonly IVisitRecordDataSourceRepository _visitRecordDataSourceRepository = visitRecordDataSourceRepository;
    private readonly IMonitoringScheduleRepository _monitoringScheduleRepository = monitoringScheduleRepository;
    private readonly ISampleTemplateManager _sampleTemplateManager = sampleTemplateManager;
    private readonly IVisitRecordDataRepository _visitRecordDataRepository = visitRecordDataRepository;
    private readonly ISampleBarcodeRepository _sampleBarcodeRepository = sampleBarcodeRepository;
    private readonly ISampleRepository _sampleRepository = sampleRepository;
    #endregion

    /// <summary>
    /// Returns null without writing anything when the user lacks access to the visit's database,
    /// and null after the batch is written if batch creation or the checkout update fails. A visit
    /// is treated as known when visitDetails.Id is not 0; that flag decides whether visit records,
    /// percentages and alerts are touched.
    /// </summary>
    public async Task<CheckInReceipt> CheckInVisitAsync(UserPrincipalities userPrincipalities, Visit visit, int uploadRawDataId)
    {
        if (!CheckDatabaseAccess(visit, userPrincipalities))
        {
            return null;
        }

        // The details are read before the batch is created because their Name labels the batch and
        // their Id decides the known-visit path.
        var visitDetails = await _visitRepository.GetVisitDetailsAsync(visit.Id).ConfigureAwait(false);

        var batch = await CreateAndSaveBatchAsync(visit, visitDetails, userPrincipalities).ConfigureAwait(false);
        if (batch == null)
        {
            return null;
        }

        // Ties the raw upload row to the new batch and to the visit's checkout before any datum is
        // committed.
        await _visitRecordUploadRawDataRepository.UpdateAsync(uploadRawDataId, batch.Id, visit.CheckoutId).ConfigureAwait(false);

        // Commits all datums and sets the batch's final status; the receipt counts only variable
        // datums that the data manager accepted.
        var receipt = await ProcessSamplesAndUpdateBatchAsync(visit, batch, visitDetails.Id != 0, userPrincipalities).ConfigureAwait(false);

        // Passing false to the checkout repository happens after all data is written, so a failure
        // here returns null even though the batch and its datums already exist.
        if (!await _visitRecordCheckoutRepository.CheckInVisitAsync(visit.CheckoutId, false).ConfigureAwait(false))
        {
            return null;
        }

        if (visitDetails.Id != 0)
        {
            // Fills the visit record data from the datums that now belong to this batch, so it
            // must follow sample processing.
            await _visitRecordDataRepository.PopulateByBatchAsync(visit.Id, batch.Id).ConfigureAwait(false);

            var schedule = await _monitoringScheduleRepository.GetAsync(visit.MonitoringScheduleId.GetValueOrDefault()).ConfigureAwait(false);
            // With AutoComplete on and PercentageToComplete 80 the value is 80; with it off the
            // value is 99999. A visit already marked completed always sends 0 instead.
            var percentage = schedule.AutoComplete ? schedule.PercentageToComplete : 99999;

            await _visitRepository.UpdatePercentageCompleteAsync(
                userPrincipalities,
                visit.Id,
                visit.HasBeenCompleted ? 0 : percentage).ConfigureAwait(false);

            // Sends one sample-taken date update per sample point sample whose status is
            // SampleTaken and whose SampleDate is set, in the order of VisitData and its Samples;
            // the date comes from the same entry-date calculation used for the datums.
            foreach (var samplePoint in visit.VisitData)
            {
                foreach (var sample in samplePoint.Samples)
                {
                    if (sample.SampleTaken == (int)SampleStatus.SampleTaken)
                    {
                        if (sample.SampleDate.HasValue)
                        {
                            var dataEntryDate = _entryDateCalculation.CalculateDataEntryDateAndTime(visit, sample);
                            await _visitRepository.UpdateSampleTakenDateAsync(visit.Id, samplePoint.SamplePointId, dataEntryDate).ConfigureAwait(false);
                        }
                    }
                }
            }
            // The field report alert is resent only for known visits that asked for it.
            if (visit.SendFieldReport)
            {
                await _visitRepository.ResendAlertAsync(visitDetails.Id, AlertType.FieldReport).ConfigureAwait(false);
            }
        }
        else
        {
            //If this is an unknown visit check to see if the system has seen it before.
            await _batchRepository.CheckVisitDataAsync(batch.Id).ConfigureAwait(false);
        }
        return receipt;
    }

    #region Private methods

    /// <summary>
    /// Builds a batch for the field data entry import type with AllFail 1, Unknown status and the
    /// local time, saves it and reads it back by the new id so callers get the stored batch. When
    /// systemVisit is present the name is "Name : date", using ActualVisitDate or else PlannedDate,
    /// which must then have a value; otherwise Name is left unset.
    /// </summary>
    private async Task<Batch> CreateAndSaveBatchAsync(Visit visit, Visit systemVisit, UserPrincipalities userPrincipalities)
    {
        var visitName = systemVisit?.Name ?? _unknownVisit;

        var batch = new Batch
        {
            AutoImportId = (int)InternalAutoImportType.MPFieldDataEntry,
            AllFail = 1,
            ImportStatus = ImportStatus.Unknown,
            DateAdded = DateTime.Now
        };

        if (systemVisit != null)
        {
            var visitDate = visit.ActualVisitDate ?? visit.PlannedDate!.Value;
            batch.Name = $"{visitName} : {visitDate}";
        }

        var batchId = await _batchRepository.AddAsync(batch, true, userPrincipalities).ConfigureAwait(false);
        return await _batchRepository.GetAsync(batchId).ConfigureAwait(false);
    }

    /// <summary>
    /// Grants access only when the user's database list is non-empty and one entry's Key equals the
    /// visit's DatabaseId.
    /// </summary>
    private bool CheckDatabaseAccess(Visit visit, UserPrincipalities userPrincipalities)
    {
        var includedDatabasesData = _databaseRepository.ListDatabasesForUser(userPrincipalities.GetUserId());

        if (!includedDatabasesData.Any())
        {
            return false;
        }

        return includedDatabasesData.Any(x => x.Key == visit.DatabaseId);
    }

    /// <summary>
    /// Loops the visit's sample points in order, adding ad hoc points to a known visit first, then
    /// processes each sample ordered by its calculated entry date. Counts per point, e.g. three
    /// samples adding 2, 0 and 1 datums, raise DatumsAffectedCount by 3, SamplesAffectedCount by 2
    /// and SamplePointsAffectedCount by 1.
    /// </summary>
    private async Task<CheckInReceipt> ProcessSamplesAndUpdateBatchAsync(Visit visit, Batch batch, bool visitExists, UserPrincipalities userPrincipalities)
    {
        var receipt = new CheckInReceipt();

        var recordAddedCount = 0;
        var recordDiscardedCount = 0;

        var samplePoints = visit.VisitData.ToList();
        for (var i = 0; i < samplePoints.Count; i++)
        {
            // Ad hoc sample points are only written to the visit record for a known visit and only
            // when no record for that point exists yet.
            if (samplePoints[i].IsAdHoc && visitExists)
            {
                var visitRecordSamplePoint = await _visitSamplePointRepository
                    .GetVisitSamplePointByVisitIdAsync(visit.Id, samplePoints[i].SamplePointId)
                    .ConfigureAwait(false);

                if (visitRecordSamplePoint == null)
                {
                    // The order is read before the insert so the new row gets the point's existing
                    // position or the next free one.
                    var order = await _visitSamplePointRepository.GetVisitRecordSamplePointOrderOrNextAsync(samplePoints[i].SamplePointId, visit.Id).ConfigureAwait(false);
                    //Add the sample point if it does not exist.
                    await _visitSamplePointRepository.AddAsync(
                        visit.Id,
                        samplePoints[i].SamplePointId,
                        0,
                        false,
                        visit.Comment,
                        null,
                        visit.PlannedDate,
                        null,
                        null,
                        string.Empty,
                        0,
                        order).ConfigureAwait(false);
                }
            }

            var samplePointChanged = false;
            // Sorting by entry date means samples are committed earliest first; the same date is
            // recomputed below for the commit itself.
            foreach (var visitSample in samplePoints[i].Samples.OrderBy(sample => _entryDateCalculation.CalculateDataEntryDateAndTime(visit, sample)))
            {
                var dataEntryDate = _entryDateCalculation.CalculateDataEntryDateAndTime(visit, visitSample);

                var (addedCount, discardedCount) = await ProcessDataRowAsync(visit, samplePoints[i], visitSample, dataEntryDate, batch, userPrincipalities.GetDesktopUserId(), visitExists, userPrincipalities).ConfigureAwait(false);

                receipt.DatumsAffectedCount += addedCount;

                if (addedCount > 0)
                {
                    receipt.SamplesAffectedCount++;
                    samplePointChanged = true;
                }

                recordAddedCount += addedCount;
                recordDiscardedCount += discardedCount;
            }
            if (samplePointChanged)
            {
                receipt.SamplePointsAffectedCount++;
            }
        }

        // Template inclusions are recalculated once per check-in, after every sample has added its
        // templates to the visit.
        if (visitExists)
        {
            await UpdateSampleTemplateInclusionsAsync(visit).ConfigureAwait(false);
        }

        // Any discarded datum sets CompletedWithErrorsWaitingToBeImported; with none the batch is
        // Imported and the discarded count stays null. NumberOfRecordsOriginallyInBatch holds only
        // the accepted count, e.g. 8 accepted and 2 discarded stores 8 and 2.
        var importStatus = recordDiscardedCount == 0 ? ImportStatus.Imported : ImportStatus.CompletedWithErrorsWaitingToBeImported;
        batch.ImportStatus = importStatus;
        batch.NumberOfRecordsOriginallyInBatch = recordAddedCount;
        batch.NumberOfRecordsDiscarded = recordDiscardedCount == 0 ? null : recordDiscardedCount;
        await _batchRepository.UpdateAsync(batch, false, userPrincipalities).ConfigureAwait(false);

        return receipt;
    }

    /// <summary>
    /// Modified samples first get their status updated on a known visit, a sample-taken datum and
    /// their barcodes. Comment and variable datums are then attempted for every sample, modified or
    /// not, and ad hoc QA/QC and sampling rows follow for known visits. Only the variable datum
    /// counts are returned.
    /// </summary>
    private async Task<(int, int)> ProcessDataRowAsync(Visit visit, VisitSamplePoint visitSamplePoint, VisitSample visitSample, DateTime sampleDate, Batch batch, int userId, bool visitExists, UserPrincipalities userPrincipalities)
    {
        if (visitSample.IsModified)
        {
            if (visitExists)
            {
                await _visitRecordSampleRepository.UpdateSampleStatusAsync(visit.Id,
                    visitSamplePoint.SamplePointId,
                    visitSample.SampleTaken,
                    visitSample.Comment,
                    visitSample.SampleTypeId,
                    visitSample.SampleReference,
                    sampleDate).ConfigureAwait(false);
            }

            await CreateDataEntryForSampleTakenAsync(visit, visitSamplePoint, visitSample, batch, userPrincipalities).ConfigureAwait(false);
            // The sample row is ensured by its reference before barcodes are attached; only
            // barcodes with a negative key are added, so entries with other keys are not written
            // again.
            if (visitSample.Barcodes != null)
            {
                await _sampleRepository.CheckAndCreateAsync(visitSample.SampleReference, userPrincipalities).ConfigureAwait(false);
                foreach (var item in visitSample.Barcodes.Where(x => x.Key < 0))
                {
                    await _sampleBarcodeRepository.AddAsync(visitSample.SampleReference, item.Value).ConfigureAwait(false);
                }
            }
        }

        await CreateDataEntryForSampleCommentAsync(visit, visitSamplePoint, visitSample, batch, userPrincipalities).ConfigureAwait(false);
        var (addedCount, discardedCount) = await CreateDataEntryForVariableAsync(visit, visitSamplePoint, visitSample, batch, userPrincipalities, visitExists).ConfigureAwait(false);

        if (visitExists)
        {
            await HandleAdHocQacAsync(visit, visitSamplePoint, visitSample).ConfigureAwait(false);
            await HandleAdHocSamplingAsync(visit, visitSamplePoint, visitSample).ConfigureAwait(false);
        }

        return (addedCount, discardedCount);
    }

    /// <summary>
    /// Only samples flagged as ad hoc sampling get a sample type and sample point row on the visit
    /// record.
    /// </summary>
    private async Task HandleAdHocSamplingAsync(Visit visit, VisitSamplePoint visitSamplePoint, VisitSample visitSample)
    {
        if (visitSample.IsSamplingAdhoc)
        {
            await HandleSampleTypeAsync(visit, visitSamplePoint, visitSample).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Adds the sample's type to the visit's QA/QC sample types when no entry has that key, then
    /// adds a visit sample point row for this point, type and reference if none exists. The row
    /// uses the visit comment, and its taken flag is true only when SampleTaken is 1.
    /// </summary>
    private async Task HandleSampleTypeAsync(Visit visit, VisitSamplePoint visitSamplePoint, VisitSample visitSample)
    {
        //Add the Sample Type if it does not exist.
        if (!(await _visitRecordSampleTypeRepository.GetAllForIncludeQAQCAsync(visit.Id).ConfigureAwait(false)).Any(x => x.Key == visitSample.SampleTypeId))
        {
            await _visitRecordSampleTypeRepository.AddAsync(visit.Id, visitSample.SampleTypeId).ConfigureAwait(false);
        }

        var visitRecordSamplePoint = await _visitSamplePointRepository
            .GetVisitRecordSamplePointBySampleTypeAsync(
                visitSamplePoint.SamplePointId,
                visit.Id,
                visitSample.SampleTypeId,
                visitSample.SampleReference)
            .ConfigureAwait(false);

        // The order is read for this sample point before the insert, so the new row shares the
        // point's position or takes the next one.
        if (visitRecordSamplePoint == null)
        {
            var order = await _visitSamplePointRepository.GetVisitRecordSamplePointOrderOrNextAsync(visitSamplePoint.SamplePointId, visit.Id).ConfigureAwait(false);
            await _visitSamplePointRepository.AddAsync(
                visit.Id,
                visitSamplePoint.SamplePointId,
                visitSample.SampleTaken,
                visitSample.SampleTaken == 1,
                visit.Comment,
                visitSample.SampleReference,
                visit.PlannedDate,
                null,
                null,
                string.Empty,
                visitSample.SampleTypeId,
                order).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Only templates with a positive Id and a positive DataSourceId are linked to the visit;
    /// existing links are left as they are, so repeated calls add nothing.
    /// </summary>
    private async Task HandleSampleTemplateAsync(Visit visit, VisitSample visitSample)
    {
        //Add the Sample Template if it does not exist.
        foreach (var sampletemplate in visitSample.SampleTemplates.Where(x => x.Id > 0 && x.DataSourceId > 0))
        {
            if (await _sampleTemplateRepository.GetVisitRecordSampleTemplateByVisitIdAsync(visit.Id, sampletemplate.Id).ConfigureAwait(false) == null)
            {
                await _sampleTemplateRepository.AddVisitRecordSampleTemplateAsync(visit.Id, sampletemplate.Id).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Works only on the visit's templates that match a field template whose data source is shown
    /// in the field app. For each sample point, a sample whose template list contains the template
    /// includes it for the sample's type, and any other sample excludes it. A sample with
    /// SampleTypeRuleId 0 is handled as generic type 0.
    /// </summary>
    private async Task UpdateSampleTemplateInclusionsAsync(Visit visit)
    {
        var allTemplates = await _sampleTemplateManager.GetSampleTemplatesForFieldOnlyAsync().ConfigureAwait(false);
        var sampleTemplates = await _sampleTemplateRepository.GetForVisitAsync(visit.Id).ConfigureAwait(false);

        foreach (var sampleTemplate in sampleTemplates)
        {
            if (allTemplates.Any(x => x.Id == sampleTemplate.lTestCostID && x.DataSource != null && x.DataSource.ShowInMPField.GetValueOrDefault()))
            {
                foreach (var samplePoint in visit.VisitData)
                {
                    // Tracks whether the generic row was already included for this point. Two
                    // generic samples where only the first has the template include type 0 once
                    // and skip the exclude; in the reverse order the exclude runs first and the
                    // later include follows it.
                    bool includedGeneric = false;
                    foreach (var sample in samplePoint.Samples)
                    {
                        var sampleType = sample.SampleTypeId;
                        if (sample.SampleTypeRuleId == 0)
                        {
                            sampleType = 0;
                        }

                        if (sample.SampleTemplates.Any(x => x.Id == sampleTemplate.lTestCostID))
                        {
                            await _sampleTemplateRepository.IncludeSampleForVisitRecordAsync(visit.Id, sampleTemplate.lTestCostID, samplePoint.SamplePointId, sampleType).ConfigureAwait(false);
                            if (sampleType == 0)
                            {
                                includedGeneric = true;
                            }
                        }
                        else
                        {
                            // Don't exclude the null item if we already have added it, or will add it later in the loop
                            if (sampleType > 0 || !includedGeneric)
                            {
                                await _sampleTemplateRepository.ExcludeSampleForVisitRecordAsync(visit.Id, sampleTemplate.lTestCostID, samplePoint.SamplePointId, sampleType).ConfigureAwait(false);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs only for ad hoc QA/QC samples. It adds a visit sample point row for this point, type
    /// and reference when none exists, using the sample's own comment, then updates the visit QA/QC
    /// entry for the sample type each time.
    /// </summary>
    private async Task HandleAdHocQacAsync(Visit visit, VisitSamplePoint visitSamplePoint, VisitSample visitSample)
    {
        //Handle Ad Hoc QAQC.
        if (visitSample.IsQaQcAdHoc)
        {
            var visitRecordSamplePoint = await _visitSamplePointRepository
                .GetVisitRecordSamplePointBySampleTypeAsync(
                    visitSamplePoint.SamplePointId,
                    visit.Id,
                    visitSample.SampleTypeId,
                    visitSample.SampleReference)
                .ConfigureAwait(false);

            //Add the Sample Point if it does not exist.
            if (visitRecordSamplePoint == null)
            {
                var order = await _visitSamplePointRepository.GetVisitRecordSamplePointOrderOrNextAsync(visitSamplePoint.SamplePointId, visit.Id).ConfigureAwait(false);
                await _visitSamplePointRepository.AddAsync(
                    visit.Id,
                    visitSamplePoint.SamplePointId,
                    visitSample.SampleTaken,
                    visitSample.SampleTaken == 1,
                    visitSample.Comment,
                    visitSample.SampleReference,
                    visit.PlannedDate,
                    null,
                    null,
                    string.Empty,
                    visitSample.SampleTypeId,
                    order).ConfigureAwait(false);
            }

            await _visitRecordQAQCRepository.UpdateVisitQAQCAsync(visit.Id, visitSample.SampleTypeId).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// For a known visit the sample's templates are linked to the visit first. Each template
    /// variable that passes the skip rules becomes one datum committed through the data manager; a
    /// false result counts as discarded, a true one as added.
    /// </summary>
    private async Task<(int, int)> CreateDataEntryForVariableAsync(Visit visit, VisitSamplePoint visitSamplePoint, VisitSample visitSample, Batch batch, UserPrincipalities userPrincipalities, bool visitExists)
    {
        if (visitExists)
        {
            await HandleSampleTemplateAsync(visit, visitSample).ConfigureAwait(false);
        }

        var addedRecord = 0;
        var discardedRecords = 0;

        foreach (var sampleTemplate in visitSample.SampleTemplates)
        {
            foreach (var item in sampleTemplate.Variables)
            {
                // Skips items flagged as already entered, empty values, values starting with
                // either marker character and unset check items; only the remaining items are
                // committed or counted.
                if (!item.AlreadyEntered && !string.IsNullOrEmpty(item.Value)
                    && !item.Value.StartsWith(_valueAlreadyPresentKey1)
                    && !item.Value.StartsWith(_valueAlreadyPresentKey2)
                    && !ItemIsCheckAndNotSet(item))
                {
                    // Every datum of a sample gets the same calculated date, which is used as both
                    // Date and EndDate.
                    var date = _entryDateCalculation.CalculateDataEntryDateAndTime(visit, visitSample);
                    var datum = new Datum
                    {
                        BatchId = batch.Id,
                        SamplePointId = visitSamplePoint.SamplePointId,
                        SiteId = visitSamplePoint.SiteId,
                        VariableId = item.Id,
                        UpdateUserId = (int)userPrincipalities.GetUpdateDesktopUserId(),
                        Date = date,
                        EndDate = date,
                        DateUpdated = DateTime.Now,
                        Text = GetDataValue(item),
                        Comment = visitSample.CommentId > 0 ? null : visitSample.Comment,
                        LocationX = visitSample.Coordinates == null ? 0 : visitSample.Coordinates.Longitude,
                        LocationY = visitSample.Coordinates == null ? 0 : visitSample.Coordinates.Latitude,
                        SampleTypeId = visitSample.SampleTypeId,
                        SampleRef = visitSample.SampleReference,
                        SourceId = visit.SourceId,
                        StatusId = (byte)Domain.Enums.Objects.Status.Active
                    };

                    //Set the source to the template default.
                    if (datum.SourceId == 0)
                    {
                        // A visit without its own source uses the template's data source for its
                        // variable datums.
                        datum.SourceId = sampleTemplate.DataSourceId;
                    }

                    // A culture built from visit.Culture is passed for parsing the value; an
                    // unrecognised culture name makes the CultureInfo constructor throw.
                    if (!await _dataManager.CommitDataAsync(datum, batch.AutoImportId.GetValueOrDefault(), new CultureInfo(visit.Culture), item.Type, userPrincipalities).ConfigureAwait(false))
                    {
                        discardedRecords++;
                    }
                    else
                    {
                        addedRecord++;
                    }
                }
            }
        }

        return (addedRecord, discardedRecords);
    }

    /// <summary>
    /// Writes the sample comment as its own datum, once per source id, only when a comment variable
    /// is set, the text is not blank and the comment is not historic. Text and Comment both hold
    /// the comment, and the commit result is not counted in the receipt.
    /// </summary>
    private async Task CreateDataEntryForSampleCommentAsync(Visit visit, VisitSamplePoint visitSamplePoint, VisitSample visitSample, Batch batch, UserPrincipalities userPrincipalities)
    {
        if (visitSample.CommentId > 0 && !string.IsNullOrWhiteSpace(visitSample.Comment) && !visitSample.IsCommentHistoric)
        {
            var dataEntryDate = _entryDateCalculation.CalculateDataEntryDateAndTime(visit, visitSample);

            var sourceIds = await GetSourcesForDataEntryAsync(visit, visitSample).ConfigureAwait(false);

            foreach (var sourceId in sourceIds)
            {
                var datum = new Datum
                {
                    BatchId = batch.Id,
                    SamplePointId = visitSamplePoint.SamplePointId,
                    SiteId = visitSamplePoint.SiteId,
                    VariableId = visitSample.CommentId,
                    UpdateUserId = (int)userPrincipalities.GetUpdateDesktopUserId(),
                    Date = dataEntryDate,
                    EndDate = dataEntryDate,
                    DateUpdated = DateTime.Now,
                    Text = visitSample.Comment,
                    Comment = visitSample.Comment,
                    LocationX = visitSample.Coordinates == null ? 0 : visitSample.Coordinates.Longitude,
                    LocationY = visitSample.Coordinates == null ? 0 : visitSample.Coordinates.Latitude,
                    SampleTypeId = visitSample.SampleTypeId,
                    SampleRef = visitSample.SampleReference,
                    SourceId = sourceId,
                    StatusId = (byte)Domain.Enums.Objects.Status.Active
                };

                await _dataManager.CommitDataAsync(datum, batch.AutoImportId.GetValueOrDefault(), new CultureInfo(visit.Culture), VariableType.General, userPrincipalities).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Writes one sample-taken datum per source id when a sample-taken variable is set and the
    /// status is not 0. Its text comes from GetSampleStatus, and its commit result is not counted
    /// either.
    /// </summary>
    private async Task CreateDataEntryForSampleTakenAsync(Visit visit, VisitSamplePoint visitSamplePoint, VisitSample visitSample, Batch batch, UserPrincipalities userPrincipalities)
    {
        if (visitSample.SampleTakenId > 0 && visitSample.SampleTaken != 0)
        {
            var sourceIds = await GetSourcesForDataEntryAsync(visit, visitSample).ConfigureAwait(false);

            foreach (var sourceId in sourceIds)
            {
                var dataEntryDate = _entryDateCalculation.CalculateDataEntryDateAndTime(visit, visitSample);

                var datum = new Datum
                {
                    BatchId = batch.Id,
                    SamplePointId = visitSamplePoint.SamplePointId,
                    SiteId = visitSamplePoint.SiteId,
                    VariableId = visitSample.SampleTakenId,
                    UpdateUserId = (int)userPrincipalities.GetUpdateDesktopUserId(),
                    Date = dataEntryDate,
                    EndDate = dataEntryDate,
                    DateUpdated = DateTime.Now,
                    Text = GetSampleStatus(visitSample.SampleTaken),
                    LocationX = visitSample.Coordinates == null ? 0 : visitSample.Coordinates.Longitude,
                    LocationY = visitSample.Coordinates == null ? 0 : visitSample.Coordinates.Latitude,
                    SampleTypeId = visitSample.SampleTypeId,
                    SampleRef = visitSample.SampleReference,
                    SourceId = sourceId,
                    StatusId = (byte)Domain.Enums.Objects.Status.Active
                };

                await _dataManager.CommitDataAsync(datum, batch.AutoImportId.GetValueOrDefault(), new CultureInfo(visit.Culture), VariableType.General, userPrincipalities).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Chooses the source ids that the comment and sample-taken datums are written under, then
    /// drops zeros and duplicates. With test cost management on, the sample's template sources are
    /// used, else the visit's field templates; otherwise it uses the visit's own source, else the
    /// visit's data sources for the field, falling back to all its sources.
    /// </summary>
    private async Task<IEnumerable<int>> GetSourcesForDataEntryAsync(Visit visit, VisitSample visitSample)
    {
        var sourceIds = new List<int>();

        if (visit.IsManageTestCosts.GetValueOrDefault())
        {
            // If any template has a positive DataSourceId, every template's id is added; e.g. 5, 0
            // and 5 end as just 5 after the final filter.
            if (visitSample.SampleTemplates.Any(x => x.DataSourceId > 0))
            {
                sourceIds.AddRange(visitSample.SampleTemplates.Select(x => x.DataSourceId));
            }
            else
            {
                var sampleTemplates = await _sampleTemplateRepository.GetAllForFieldAsync().ConfigureAwait(false);
                var visitTemplates = await _sampleTemplateRepository.GetForVisitAsync(visit.Id).ConfigureAwait(false);
                var visitTemplateIds = visitTemplates.Select(x => x.lTestCostID).ToList();

                // Only a sample with no templates uses the visit's templates whose data source is
                // shown in the field app.
                if (!visitSample.SampleTemplates.Any())
                {
                    var sourcesFromVisits = sampleTemplates.Where(x => visitTemplateIds.Contains(x.Id) && x.DataSource != null && x.DataSource.ShowInMPField.GetValueOrDefault())
                        .Select(x => x.DataSource.Id.GetValueOrDefault());
                    sourceIds.AddRange(sourcesFromVisits);
                }

                // When that still gives nothing, or the sample had only templates without a
                // source, any visit template with a data source is used, shown in the field or
                // not.
                if (!sourceIds.Any())
                {
                    var sourcesIfNoneFromVisits = sampleTemplates.Where(x => x.DataSource != null && visitTemplateIds.Contains(x.Id))
                        .Select(x => x.DataSource.Id.GetValueOrDefault());
                    sourceIds.AddRange(sourcesIfNoneFromVisits);
                }
            }
        }
        else if (visit.SourceId > 0)
        {
            sourceIds.Add(visit.SourceId);
        }
        else
        {
            var allSources = await _visitRecordDataSourceRepository.GetSourcesForFieldAsync(visit.Id).ConfigureAwait(false);
            // Sources for the field take priority; all the visit's sources are read only when none
            // are set for the field.
            if (!allSources.Any())
            {
                allSources = await _visitRecordDataSourceRepository.GetSourcesAsync(visit.Id).ConfigureAwait(false);
            }

            sourceIds.AddRange(allSources.Select(x => x.Key));
        }

        // An empty result means the caller writes no datum at all for this sample.
        return sourceIds.Where(x => x != 0).Distinct();
    }

    /// <summary>
    /// Maps the four known statuses to their labels; any other value is written as its invariant
    /// number, e.g. 7 becomes "7".
    /// </summary>
    private string GetSampleStatus(long sampleStatusId)
    {
        switch (sampleStatusId)
        {
            case (int)SampleStatus.Pending:
                return "Pending";
            case (int)SampleStatus.SampleTaken:
                return "Sample Taken";
            case (int)SampleStatus.SampleNotTaken:
                return "Sample Not Taken";
            case (int)SampleStatus.NotRequired:
                return "Not Required";
        }

        return sampleStatusId.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// For the Change and Check boolean types only "1" gives On, True or Yes; any other value,
    /// including an unset Change item, gives Off, False or No. Other types keep the raw value.
    /// </summary>
    private string GetDataValue(VisitVariable item)
    {
        switch (item.Type)
        {
            case VariableType.ChangeOnOff:
            case VariableType.CheckOnOff:
                return item.Value == "1" ? "On" : "Off";
            case VariableType.ChangeTrueFalse:
            case VariableType.CheckTrueFalse:
                return item.Value == "1" ? "True" : "False";
            case VariableType.ChangeYesNo:
            case VariableType.CheckYesNo:
                return item.Value == "1" ? "Yes" : "No";
            default:
                return item.Value;
        }
    }

    /// <summary>
    /// Only the three Check types count as unset on the not-set value; Change types with that value
    /// are still committed.
    /// </summary>
    private static bool ItemIsCheckAndNotSet(VisitVariable item)
    {
        return (item.Type == VariableType.CheckOnOff
                || item.Type == VariableType.CheckTrueFalse
                || item.Type == VariableType.CheckYesNo)
            && item.Value == _notSetValue;
    }

    #endregion
}
