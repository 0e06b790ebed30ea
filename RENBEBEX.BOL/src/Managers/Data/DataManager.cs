/*
 * Handles individual data points: committing entered values as a batch, reading a point together
 * with its variable details and documents, updating, deleting and restoring points, finding
 * duplicates, and saving bulk edits. A commit passes each datum through the steps in order:
 * tagging, the text-type adjustment, status assignment, numeric conversion and then the repository
 * save. Conversion must come after the adjustment because it reads the possibly replaced Text.
 * Updates and deletes also add an object log entry after the repository call completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Domain.Samples;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Batches;
using RENBEBEX.BOL.Interfaces.Managers.Data;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.LabRefs;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Samples;
using RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Selection;
using VariableType = RENBEBEX.BOL.Domain.Enums.Variables.VariableType;

namespace RENBEBEX.BOL.Managers.Data
{
    public class DataManager : IDataManager
    {
        private readonly IVariableRepository _variableRepository;
        private readonly IDataRepository _dataRepository;
        private readonly IOptionsRepository _optionsRepository;
        private readonly IStringToNumericConverter _stringToNumericConverter;
        private readonly IMapper _mapper;
        private readonly ISelectionLoadManager _selectionLoadManager;
        private readonly IBatchManager _batchManager;
        private readonly IDataPointValidator _dataPointValidator;
        private readonly IDocumentManager _documentManager;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly ISampleRepository _sampleRepository;
        private readonly ILabRefRepository _labRefRepository;
        private readonly ITableBuilderRepository _tableBuilderRepository;

        public DataManager(
            IVariableRepository variableRepository,
            IDataRepository dataRepository,
            IOptionsRepository optionsRepository,
            IStringToNumericConverter stringToNumericConverter,
            IMapper mapper,
            ISelectionLoadManager selectionLoadManager,
            IBatchManager batchManager,
            IDataPointValidator dataPointValidator,
            IDocumentManager documentManager,
            IObjectLogRepository objectLogRepository,
            ISampleRepository sampleRepository,
            ILabRefRepository labRefRepository,
            ITableBuilderRepository tableBuilderRepository)
        {
            _variableRepository = variableRepository;
            _dataRepository = dataRepository;
            _optionsRepository = optionsRepository;
            _stringToNumericConverter = stringToNumericConverter;
            _mapper = mapper;
            _selectionLoadManager = selectionLoadManager;
            _batchManager = batchManager;
            _dataPointValidator = dataPointValidator;
            _documentManager = documentManager;
            _objectLogRepository = objectLogRepository;
            _sampleRepository = sampleRepository;
            _labRefRepository = labRefRepository;
            _tableBuilderRepository = tableBuilderRepository;
        }

        /// <summary>
        /// The batch is added first so that every datum can carry its id. The loop stops at the
        /// first datum outside the selection or the first failed save, and datums saved before that
        /// stay committed. For example, five datums where the third fails give (false, 2), and an
        /// empty list gives (true, 0).
        /// </summary>
        public async Task<Tuple<bool, int>> CommitDataAsync(UserPrincipalities userPrincipalities, IEnumerable<Datum> datums, int autoImportId, int selectionId)
        {
            var selection = await _selectionLoadManager.LoadAsync(selectionId, userPrincipalities).ConfigureAwait(false);
            

            var success = true;
            var batch = new Batch
            {
                Name = "MP-Web MDE " + selection.Name,
                DateAdded = DateTime.Now,
                ImportStatus = ImportStatus.Success,
                AutoImportId = autoImportId,
                AllFail = 1
            };

            batch.Id = await _batchManager.AddAsync(userPrincipalities, batch).ConfigureAwait(false);
            var commitCount = 0;

            foreach (var datum in datums)
            {
                // Both the datum's sample point and its variable must belong to the loaded
                // selection.
                if(!selection.SamplePoints.Any(x => x.Id == datum.SamplePointId)|| !selection.Variables.Any(x => x.Id == datum.VariableId))
                {
                    success = false;
                    break;
                }
                var variable = await _variableRepository.GetByIdAsync(datum.VariableId).ConfigureAwait(false);
                // The user and batch ids are stamped onto the datum before it is saved.
                datum.UpdateUserId = userPrincipalities.GetDesktopUserId();
                datum.BatchId = batch.Id;
                if (!await CommitDataAsync(datum, autoImportId, CultureInfo.CurrentCulture, (VariableType)variable.VariableTypeId, userPrincipalities).ConfigureAwait(false))
                {
                    success = false;
                    break;
                }

                commitCount++;
            }

            // The batch is updated after the loop, so its original count covers only the datums
            // actually committed.
            batch.NumberOfRecordsDiscarded = 0;
            batch.NumberOfRecordsOriginallyInBatch = commitCount;
            await _batchManager.UpdateAsync(userPrincipalities, batch).ConfigureAwait(false);

            return new Tuple<bool, int>(success, commitCount);
        }

        /// <summary>
        /// Commits one datum using the steps in the order shown and reports success when the
        /// repository returns a non-zero id. The save is passed the culture name along with the
        /// fixed flags true and false.
        /// </summary>
        public async Task<bool> CommitDataAsync(Datum dataEntry,
            int autoImportId, CultureInfo culture, VariableType variableType, UserPrincipalities userPrincipalities)
        {
            AssignTag(dataEntry);

            VariableTypeAdjustment(dataEntry, variableType);

            await AssignCorrectStatusIdAsync(dataEntry, autoImportId).ConfigureAwait(false);

            // For Text variables this converts the placeholder "See Comment", not the original
            // text, which has already moved to Comment.
            dataEntry.Value = _stringToNumericConverter.ConvertToDouble(variableType, dataEntry.Text, culture);
            var newId = await _dataRepository.SaveDataAsync(dataEntry, culture.Name, true, false, userPrincipalities).ConfigureAwait(false);
            return newId != 0;
        }

        /// <summary>
        /// Returns null when the point is not found. Variable type, options, decimal places and the
        /// previous value are filled in only when VariableId is set, but documents are attached to
        /// any point that is found.
        /// </summary>
        public async Task<DatumHistory> GetAsync(long dataPointId)
        {
            var dataPoint = await _dataRepository.GetDataAsync(dataPointId).ConfigureAwait(false);

            if (dataPoint != null)
            {
                if (dataPoint.VariableId.HasValue)
                {
                    var variable = await _variableRepository.GetByIdAsync(dataPoint.VariableId.Value).ConfigureAwait(false);
                    var options = await _variableRepository.GetVariableOptionsAsync(dataPoint.VariableId.Value).ConfigureAwait(false);
                    // The rules are null unless the sample point, date and value are all present,
                    // and in that case no previous value is set.
                    var validationRules = await GetValidationRulesAsync(dataPoint.SamplePointId, dataPoint.VariableId.Value, dataPoint.Date, dataPoint.Value).ConfigureAwait(false);

                    dataPoint.VariableType = (VariableType)variable.VariableTypeId;
                    dataPoint.VariableOptions.AddRange(options.Select(x => x.OptionValue));
                    // When the variable has no decimal places, 4 is used.
                    dataPoint.VariableDecimalPlaces = variable.DecimalPlaces.GetValueOrDefault(4);

                    if (validationRules != null)
                    {
                        dataPoint.VariablePreviousValue = validationRules.PreviousNumericValue;
                    }
                }
                var documents = await _documentManager.GetByIdAndTypeAsync(dataPointId, ObjectType.Datum).ConfigureAwait(false);
                dataPoint.Documents.AddRange(documents);
                
            }
            return dataPoint;
        }

        public async Task<IEnumerable<Domain.MonitoringSchedules.Visits.PreviousReading>> GetPreviousReadingsForVariableInSamplePointAsync(
            int variableId,
            int samplePointId,
            int limitCount,
            DateTime visitDate)
        {
            var lastReadings = await _dataRepository.GetPreviousDataForVariableAndSamplePointAsync(variableId,samplePointId,limitCount,visitDate).ConfigureAwait(false);
            return _mapper.Map<IEnumerable<Domain.MonitoringSchedules.Visits.PreviousReading>>(lastReadings);
        }

        /// <summary>
        /// The deletion is logged only after the repository delete completes. If the delete throws,
        /// no log entry is written.
        /// </summary>
        public async Task DeleteDataPointAsync(long dataPointId, UserPrincipalities userPrincipalities)
        {
            await _dataRepository.DeleteAsync(dataPointId,userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Datum, dataPointId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Range checks against the point's Min and Max run before any load or save, and a failure
        /// throws a ValidationException keyed "LessThanPhysicalMinimum" or
        /// "MoreThanPhysicalMaximum". After that the text is converted using the variable's type,
        /// the point is saved, its documents are relinked and a Changed entry is logged.
        /// </summary>
        public async Task UpdateDataPointAsync(Datum dataPoint, UserPrincipalities userPrincipalities, bool valueWasUpdated, bool onlyCommentWasUpdated)
        {
            AssignTag(dataPoint);

            // The validator's parse is used only for the range checks. The stored Value comes from
            // the type-aware converter further down.
            var doubleValue = _dataPointValidator.ParseDoubleValue(dataPoint.Text);

            if (_dataPointValidator.IsLessThanPhysicalMinimum(doubleValue, dataPoint.Min))
            {
                throw new ValidationException("LessThanPhysicalMinimum");
            }

            if (_dataPointValidator.IsGreaterThanPhysicalMaximum(doubleValue, dataPoint.Max))
            {
                throw new ValidationException("MoreThanPhysicalMaximum");
            }

            var variable = await _variableRepository.GetByIdAsync(dataPoint.VariableId).ConfigureAwait(false);
            var type = (VariableType)variable.VariableTypeId;
            var culture = CultureInfo.CurrentCulture;

            dataPoint.Value = _stringToNumericConverter.ConvertToDouble(type, dataPoint.Text, culture);
            await _dataRepository.SaveDataAsync(dataPoint, valueWasUpdated, onlyCommentWasUpdated, userPrincipalities).ConfigureAwait(false);

            // These are the ids of the documents still on the point, passed so they can be
            // associated with this datum.
            var documentIds = dataPoint.Documents.Select(document => document.Id);
            await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, dataPoint.DataId, ObjectType.Datum).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Datum, dataPoint.DataId, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        public Task RestoreAsync(UserPrincipalities userPrincipalities, long dataPointId)
        {
            return _dataRepository.RestoreAsync(userPrincipalities, dataPointId);
        }

        /// <summary>
        /// Returns null unless all four arguments are present. The value is not passed to the
        /// repository, but a missing value still suppresses the lookup.
        /// </summary>
        public async Task<VariableValidationRules> GetValidationRulesAsync(int? samplePointId, int? variableId, DateTime? sampleDate, double? value)
        {
            if (samplePointId.HasValue && variableId.HasValue && sampleDate.HasValue && value.HasValue)
            {
                return await _dataRepository.GetVariableValidationRulesAsync(samplePointId.Value, variableId.Value, sampleDate.Value).ConfigureAwait(false);
            }

            return null;
        }

        /// <summary>
        /// The text references are resolved to ids before the duplicate search. A blank or unknown
        /// reference becomes 0. The repository result is returned unchanged.
        /// </summary>
        public async Task<long> GetDuplicateDataPointAsync(
            long id,
            int variableId,
            int samplePointId,
            int sourceId,
            DateTime startDate,
            DateTime endDate,
            int sampleTypeId,
            double locationX,
            double locationY,
            double locationZ,
            string sampleRef,
            string labRef)
        {
            var sampleRefId = 0;

            if (!string.IsNullOrEmpty(sampleRef))
            {
                var sample = await _sampleRepository.GetBySampleReferenceAsync(sampleRef).ConfigureAwait(false);
                sampleRefId = sample?.Id ?? 0;
            }

            var labRefId = 0;

            if (!string.IsNullOrEmpty(labRef))
            {
                labRefId = await _labRefRepository.GetIdByLabReferenceAsync(labRef).ConfigureAwait(false) ?? 0;
            }

            return await _dataRepository.GetDuplicateDataPointAsync(id, variableId, samplePointId, sourceId, startDate, endDate, sampleTypeId, locationX, locationY, locationZ, sampleRefId, labRefId).ConfigureAwait(false);
        }

        /// <summary>
        /// When AllItems is set, every row of the table builder's data is loaded, from 0 to
        /// long.MaxValue, and its ids are appended to edits.Ids before saving. If the table builder
        /// is not found, the ids are left as given.
        /// </summary>
        public async Task<bool> SaveBulkEditsAsync(UserPrincipalities userPrincipalities, BulkEdit edits)
        {
            if (edits.AllItems)
            {
                var tableBuilder = await _tableBuilderRepository.GetAsync(edits.TableBuilderId).ConfigureAwait(false);
                if (tableBuilder != null)
                {
                    var data = await _tableBuilderRepository.GetDataAsync(tableBuilder, edits.ObjectId, 0, long.MaxValue, edits.SummaryTableId, edits.InterimTableId).ConfigureAwait(false);
                    // Each row's id is read from its second-to-last column. For example, a row [a,
                    // b, 42, c] yields 42.
                    edits.Ids.AddRange(data.Select(x => Convert.ToInt64(x.ElementAt(x.Count - 2), CultureInfo.InvariantCulture)));
                }
            }

            return await _dataRepository.SaveBulkEditsAsync(userPrincipalities, edits).ConfigureAwait(false);
        }

        /// <summary>
        /// Import ids -7 and -6 keep the incoming status unless the matching option is "No",
        /// compared case-insensitively, in which case the status becomes Unapproved. Any other id forces
        /// status Active. An unset or blank option leaves the status unchanged.
        /// </summary>
        private async Task AssignCorrectStatusIdAsync(Datum dataEntry, int autoImportId)
        {
            switch (autoImportId)
            {
                case (int)InternalAutoImportType.MPFieldDataEntry:
                    {
                        var autoApproveFieldData = await _optionsRepository.GetLocalValueByDefaultAsync("Automatically Approve MP Field Data Entry").ConfigureAwait(false);
                        if (!string.IsNullOrWhiteSpace(autoApproveFieldData) && autoApproveFieldData.ToUpperInvariant() == "NO")
                        {
                            dataEntry.StatusId = (byte)Status.Unapproved;
                        }

                        break;
                    }

                case (int)InternalAutoImportType.PrinoNexDataEntry:
                    {
                        var autoApproveWebData = await _optionsRepository.GetLocalValueByDefaultAsync("Automatically Approve MP Web Data Entry").ConfigureAwait(false);
                        if (!string.IsNullOrWhiteSpace(autoApproveWebData) && autoApproveWebData.ToUpperInvariant() == "NO")
                        {
                            dataEntry.StatusId = (byte)Status.Unapproved;
                        }

                        break;
                    }

                default:
                    {
                        dataEntry.StatusId = (byte)Status.Active;
                        break;
                    }
            }
        }

        /// <summary>
        /// Only Text variables change: the entered text replaces any existing Comment, and Text
        /// becomes a fixed placeholder. Every other type passes through untouched.
        /// </summary>
        private static void VariableTypeAdjustment(Datum dataEntry, VariableType variableType)
        {
            switch (variableType)
            {
                case VariableType.Text:
                    dataEntry.Comment = dataEntry.Text;
                    dataEntry.Text = "See Comment";
                    break;
            }
        }

        /// <summary>
        /// The tag is cleared on every call and set to "&lt;" or "&gt;" when that is the first
        /// non-space character. For example, " &lt;0.5" gives "&lt;" and "5" gives null. Text
        /// itself is not modified.
        /// </summary>
        private static void AssignTag(Datum dataEntry)
        {
            dataEntry.Tag = null;
            if (!string.IsNullOrWhiteSpace(dataEntry.Text))
            {
                var firstChar = dataEntry.Text.Trim().FirstOrDefault();
                if (firstChar == '<' || firstChar == '>') { dataEntry.Tag = $"{firstChar}"; }
            }
        }
    }
}
