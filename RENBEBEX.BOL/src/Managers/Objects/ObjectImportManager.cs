/*
 * Imports sample points or variables from a stored spreadsheet file that an import record points
 * to. RecheckAsync runs the whole pipeline as a dry run and ApplyAsync runs it for real; both go
 * through ProcessApplyAsync, which picks the path by ObjectType, stores the resulting status and
 * log on the record, then reloads it. Each path reads the file, matches active user-defined fields
 * to header columns by name, parses each data row through a parsing service, and saves the parsed
 * rows through the import repository with the dry-run flag. It then builds a summary log of counts
 * followed by per-row detail. _dryRunText and _dryRunNotText are instance fields that each path
 * rewrites before building any log line.
 */
using System.Globalization;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Managers.Objects;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ObjectManagement;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.Objects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Text;

namespace RENBEBEX.BOL.Managers.Objects
{
	public class ObjectImportManager : IObjectImportManager
	{
		private readonly IObjectImportRepository _objectImportRepository;
		private readonly IObjectImportFileService _objectImportFileService;
		private readonly IObjectImportSamplePointParsingService _objectImportSamplePointParsingService;
		private readonly IObjectImportVariableParsingService _objectImportVariableParsingService;
		private readonly IEmbeddedFileRepository _embeddedFileRepository;
		private readonly IVariableRepository _variableRepository;
		private readonly IVariableTypeRepository _variableTypeRepository;
		private readonly ISamplePointRepository _samplePointRepository;
		private readonly IContactRepository _contactRepository;
		private readonly ISamplePointTypeRepository _samplePointTypeRepository;
		private readonly ITranslationService _translationService;
		private readonly IUserDefinedFieldManager _userDefinedFieldManager;
		private readonly IOptionsRepository _optionsRepository;
		/// <summary>
		/// Phrase put into positive log messages: empty for a real run and " will be" for a dry
		/// run, giving "... added" versus "... will be added".
		/// </summary>
		private string _dryRunText = string.Empty;
		/// <summary>
		/// Phrase put into negative messages. Both import paths overwrite it with " not" or " will
		/// not be" before any message uses it.
		/// </summary>
		private string _dryRunNotText = " not ";

		public ObjectImportManager(IObjectImportRepository objectImportRepository, IObjectImportFileService objectImportFileService, IObjectImportSamplePointParsingService objectImportSamplePointParsingService, IObjectImportVariableParsingService objectImportVariableParsingService, IEmbeddedFileRepository embeddedFileRepository, IVariableRepository variableRepository, IVariableTypeRepository variableTypeRepository, ISamplePointRepository samplePointRepository, IContactRepository contactRepository, ISamplePointTypeRepository samplePointTypeRepository, ITranslationService translationService, IUserDefinedFieldManager userDefinedFieldManager, IOptionsRepository optionsRepository)
		{
			_objectImportRepository = objectImportRepository;
			_objectImportFileService = objectImportFileService;
			_objectImportSamplePointParsingService = objectImportSamplePointParsingService;
			_objectImportVariableParsingService = objectImportVariableParsingService;
			_embeddedFileRepository = embeddedFileRepository;
			_variableRepository = variableRepository;
			_variableTypeRepository = variableTypeRepository;
			_samplePointRepository = samplePointRepository;
			_contactRepository = contactRepository;
			_samplePointTypeRepository = samplePointTypeRepository;
			_translationService = translationService;
			_userDefinedFieldManager = userDefinedFieldManager;
			_optionsRepository = optionsRepository;
		}

		public Task<IEnumerable<ObjectImportListItem>> GetAllAsync()
		{
			return _objectImportRepository.GetAllAsync();
		}

		/// <summary>
		/// An import still in Uploaded status is re-validated by a dry run before it is returned,
		/// so the caller sees a fresh preview log. That dry run also writes the status and log back
		/// to storage.
		/// </summary>
		public async Task<ObjectImport> GetAsync(UserPrincipalities userPrincipalities, int id)
		{
			ObjectImport objectImport = await _objectImportRepository.GetAsync(id).ConfigureAwait(false);
			if (objectImport.ImportStatus == ObjectImportStatus.Uploaded)
			{
				objectImport = await RecheckAsync(userPrincipalities, objectImport).ConfigureAwait(false);
			}

			return objectImport;
		}

		public Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObjectImport objectImport)
		{
			return _objectImportRepository.UpdateAsync(userPrincipalities, objectImport);
		}

		public Task<int> AddAsync(UserPrincipalities userPrincipalities, int fileId, ObjectType objectType)
		{
			return _objectImportRepository.AddAsync(userPrincipalities, fileId, objectType);
		}

		/// <summary>
		/// Dry run with updateAssociations fixed to false, so every save call receives isDryRun
		/// true.
		/// </summary>
		public async Task<ObjectImport> RecheckAsync(UserPrincipalities userPrincipalities, ObjectImport objectImport)
		{
			return await ProcessApplyAsync(userPrincipalities, objectImport, false, true).ConfigureAwait(false);
		}

		public async Task<ObjectImport> ApplyAsync(UserPrincipalities userPrincipalities, ObjectImport objectImport, bool updateAssociations)
		{
			return await ProcessApplyAsync(userPrincipalities, objectImport, updateAssociations, false).ConfigureAwait(false);
		}

		/// <summary>
		/// Any ObjectType other than SamplePoint takes the variable path, and only the sample-point
		/// path can report changed associations. For variables, associationsChanged stays false.
		/// </summary>
		private async Task<ObjectImport> ProcessApplyAsync(UserPrincipalities userPrincipalities, ObjectImport objectImport, bool updateAssociations, bool isDryRun)
		{
			string log = string.Empty;
			ObjectImportStatus importStatus = ObjectImportStatus.Uploaded;
			bool associationsChanged = false;

			if (objectImport.ObjectType == ObjectType.SamplePoint)
			{
				(importStatus, log, associationsChanged) = await ProcessSamplePointImportAsync(userPrincipalities, objectImport.FileId, updateAssociations, isDryRun).ConfigureAwait(false);
			}
			else
			{
				(importStatus, log) = await ProcessVariableImportAsync(userPrincipalities, objectImport.FileId, isDryRun).ConfigureAwait(false);
			}

			// When the file has no rows, status falls back to Uploaded with an error log, so the
			// next GetAsync will run the recheck again.
			objectImport.ImportStatus = importStatus;
			objectImport.FinalLog = log;
			await _objectImportRepository.UpdateAsync(userPrincipalities, objectImport).ConfigureAwait(false);

			// The record is reloaded so the caller gets stored values. AssociationsChanged is set
			// afterwards, so it reflects this run regardless of what was loaded.
			objectImport = await _objectImportRepository.GetAsync(objectImport.Id).ConfigureAwait(false);
			objectImport.AssociationsChanged = associationsChanged;
			return objectImport;
		}

		private async Task<(ObjectImportStatus, string, bool)> ProcessSamplePointImportAsync(UserPrincipalities userPrincipalities, int fileId, bool updateAssociations, bool isDryRun)
		{
			StringBuilder skippedLog = new();
			StringBuilder addedLog = new();
			StringBuilder updatedLog = new();
			StringBuilder errorLog = new();
			int samplePointsAdded = 0;
			int samplePointsUpdated = 0;
			int samplePointsSkipped = 0;
			int samplePointsWithNoChanges = 0;
			bool associationsChanged = false;

			// Set before any log line is built. Both import paths share these fields, so each run
			// must set them first.
			_dryRunText = isDryRun ? " will be" : string.Empty;
			_dryRunNotText = isDryRun ? " will not be" : " not";
			EmbeddedFile file = await _embeddedFileRepository.GetFileByIdAsync(fileId).ConfigureAwait(false);
			ObjectImportData importData = _objectImportFileService.GetSamplePointImportData(file);

			// Rows includes the header row as its first element. A file holding only a header
			// passes this check and produces a summary with all counts at zero.
			if (importData.Rows.Any())
			{
				List<ExcelCell> headerRow = importData.Rows.First().ToList();
				IEnumerable<Contact> contacts = await _contactRepository.GetAllContactsAsync().ConfigureAwait(false);
				IEnumerable<KeyValuePair<int, string>> contactList = contacts.Select(x => new KeyValuePair<int, string>(x.Id, x.Name));
				IEnumerable<SamplePointType> types = await _samplePointTypeRepository.GetAllAsync().ConfigureAwait(false);
				IEnumerable<KeyValuePair<int, string>> samplePointTypes = types.Select(x => new KeyValuePair<int, string>(x.Id, x.Name));
				IEnumerable<KeyValuePair<int, string>> udfColumnNamesAndIds = await _userDefinedFieldManager.GetActiveAsync(ObjectType.SamplePoint).ConfigureAwait(false);

				List<ObjectImportUdfMapping> udfColumns = [];
				foreach (KeyValuePair<int, string> udf in udfColumnNamesAndIds)
				{
					// Header text must equal the field name exactly (ordinal string ==), and only
					// the first matching column is used. Fields with no matching column are left
					// out, so the parser never sees them.
					int index = headerRow.FindIndex(x => x.Value?.ToString() == udf.Value);
					if (index >= 0)
					{
						udfColumns.Add(new ObjectImportUdfMapping { UdfId = udf.Key, ColumnIndex = index, Name = udf.Value });
					}
				}

				// rowNumber advances only when a row reaches ParseRow. With RowOffset 3, the first
				// parsed row is reported as 4. If the next row has a blank long name, the row
				// after it is reported as 5.
				int rowNumber = importData.RowOffset + 1;
				foreach (IEnumerable<ExcelCell> row in importData.Rows.Skip(1))
				{
					// An empty ID cell becomes "0", meaning a new sample point. A cell holding
					// non-numeric text makes int.Parse throw, ending the whole import before any
					// status or log is stored.
					int samplePointId = int.Parse((string)(row.ElementAt((int)ObjectImportSamplePointFileColumn.SamplePointId).Value ?? "0"), CultureInfo.InvariantCulture);
					string? longName = (string?)row.ElementAt((int)ObjectImportSamplePointFileColumn.LongName).Value;
					// Rows with a blank long name are dropped without being counted or logged.
					if (string.IsNullOrWhiteSpace(longName))
					{
						continue;
					}
					SamplePoint? existingSamplePoint = null;
					// An ID of zero or less skips the lookup, so the parser receives no existing
					// sample point.
					if (samplePointId > 0)
					{
						existingSamplePoint = await _samplePointRepository.GetAsync(samplePointId).ConfigureAwait(false);
					}
					StringBuilder samplePointLog = new();
					bool samplePointLogHasContent = false;
					// The parser writes its messages into samplePointLog and returns null when the
					// row is not to be saved.
					ObjectImportSamplePointParsingResult? parsingResult = _objectImportSamplePointParsingService.ParseRow(rowNumber++, row, importData.UserCulture, samplePointId, longName, existingSamplePoint, contactList, samplePointTypes, udfColumns, samplePointLog, isDryRun);

					if (parsingResult?.AssociationsChanged == true)
					{
						associationsChanged = true;
					}

					if (samplePointLog.Length > 0)
					{
						samplePointLogHasContent = true;
					}

					// A parsed row is saved. A null result with messages counts as skipped. A null
					// result without messages counts as having no changes.
					if (parsingResult != null)
					{
						ObjectImportSamplePoint samplepoint = parsingResult.SamplePoint;
						ObjectImportSaveLog result = await _objectImportRepository.SaveSamplePointAsync(userPrincipalities, samplepoint, updateAssociations, isDryRun).ConfigureAwait(false);
						if (result.Success)
						{
							// Added versus updated is decided by the parsed SamplePointId being
							// zero, not by whether existingSamplePoint was found.
							if (samplepoint.SamplePointId == 0)
							{
								samplePointsAdded++;
								addedLog.Append(samplePointLog.ToString());
								if (!string.IsNullOrWhiteSpace(result.Log))
								{
									addedLog.AppendLine(result.Log);
								}

								addedLog.AppendLine(_translationService.GetTranslation("SamplePoint") + " " + samplepoint.LongName + _dryRunText + " added\r\n--");
							}
							else
							{
								samplePointsUpdated++;
								updatedLog.Append(samplePointLog.ToString());
								if (!string.IsNullOrWhiteSpace(result.Log))
								{
									updatedLog.AppendLine(result.Log);
								}

								updatedLog.AppendLine(_translationService.GetTranslation("SamplePoint") + " " + samplepoint.LongName + _dryRunText + " updated\r\n--");
							}
						}
						else
						{
							// A failed save counts as skipped, and so does any row the parser
							// rejected with messages.
							samplePointsSkipped++;
							skippedLog.Append(samplePointLog.ToString());
							if (!string.IsNullOrWhiteSpace(result.Log))
							{
								skippedLog.AppendLine(result.Log);
							}

							skippedLog.AppendLine(_translationService.GetTranslation("SamplePoint") + " " + samplepoint.LongName + _dryRunNotText + " saved\r\n--");
						}
					}
					else if (samplePointLogHasContent)
					{
						samplePointsSkipped++;
						if (samplePointLog.Length > 0)
						{
							skippedLog.Append(samplePointLog.ToString());
							skippedLog.AppendLine(_translationService.GetTranslation("SamplePoint") + " " + longName + _dryRunNotText + " saved\r\n--");
						}
					}
					else
					{
						samplePointsWithNoChanges++;
					}
				}

				// Four count lines come first, then "--", then skipped, added and updated detail
				// in that order. For example, a real run with 2 created and 0 skipped yields "2
				// SamplePoints created." and "0 SamplePoints not saved for reasons listed below."
				// A dry run yields "2 SamplePoints will be created.".
				string finalLog = samplePointsAdded + " " + _translationService.GetTranslation("SamplePoints") + _dryRunText + " created.\r\n" +
					samplePointsUpdated + " " + _translationService.GetTranslation("SamplePoints") + _dryRunText + " updated.\r\n" +
					samplePointsSkipped + " " + _translationService.GetTranslation("SamplePoints") + _dryRunNotText + " saved for reasons listed below.\r\n" +
					samplePointsWithNoChanges + " " + _translationService.GetTranslation("SamplePoints") + " with no detected changes" + _dryRunText + " ignored.\r\n" +
					"--\r\n" + skippedLog.ToString() + addedLog.ToString() + updatedLog.ToString() + errorLog.ToString();

				// A dry run always ends as DryRunCompleted, however many rows were skipped. A real
				// run with at least one skipped row ends as CompleteWithErrors. Rows with no
				// detected changes never count as errors.
				ObjectImportStatus status = isDryRun ? ObjectImportStatus.DryRunCompleted : samplePointsSkipped > 0 ? ObjectImportStatus.CompleteWithErrors : ObjectImportStatus.Complete;

				return (status, finalLog, associationsChanged);
			}
			else
			{
				// No rows at all: the import stays Uploaded, the log carries the error, and
				// associations are reported unchanged.
				return (ObjectImportStatus.Uploaded, "Error: No rows found in file", false);
			}
		}

		private async Task<(ObjectImportStatus, string)> ProcessVariableImportAsync(UserPrincipalities userPrincipalities, int fileId, bool isDryRun)
		{
			StringBuilder skippedLog = new();
			StringBuilder addedLog = new();
			StringBuilder updatedLog = new();
			int variablesAdded = 0;
			int variablesUpdated = 0;
			int variablesSkipped = 0;
			int variablesWithNoChanges = 0;
			_dryRunText = isDryRun ? " will be" : string.Empty;
			_dryRunNotText = isDryRun ? " will not be" : " not";
			// Length limits come from options and are passed to the parser. A missing or
			// non-integer option falls back to 1000.
			int variableLongNameMaxLength = await GetLengthOptionAsync("Variable Long Name Max Length", 1000).ConfigureAwait(false);
			int variableShortNameMaxLength = await GetLengthOptionAsync("Variable Short Name Max Length", 1000).ConfigureAwait(false);
			EmbeddedFile file = await _embeddedFileRepository.GetFileByIdAsync(fileId).ConfigureAwait(false);
			ObjectImportData importData = _objectImportFileService.GetVariableImportData(file);

			if (importData.Rows.Any())
			{
				// Keys are type names translated into the file's culture, so type cells are
				// matched in the user's language. ToDictionary throws if two types translate to
				// the same text.
				Dictionary<string, int> variableTypes = _variableTypeRepository.GetAllVariableTypes().ToDictionary(x => _translationService.GetTranslation(x.Type, true, importData.UserCulture), x => x.TypeId);
				IEnumerable<KeyValuePair<int, string>> udfColumnNamesAndIds = await _userDefinedFieldManager.GetActiveAsync(ObjectType.Variable).ConfigureAwait(false);
				List<ExcelCell> headerRow = importData.Rows.First().ToList();
				List<ObjectImportUdfMapping> udfColumns = [];
				foreach (KeyValuePair<int, string> udf in udfColumnNamesAndIds)
				{
					int index = headerRow.FindIndex(x => x.Value != null && x.Value.ToString() == udf.Value);
					if (index >= 0)
					{
						udfColumns.Add(new ObjectImportUdfMapping { UdfId = udf.Key, ColumnIndex = index, Name = udf.Value });
					}
				}

				int rowNumber = importData.RowOffset + 1;
				foreach (IEnumerable<ExcelCell> row in importData.Rows.Skip(1))
				{
					// Same ID rule as for sample points: an empty cell means new, and non-numeric
					// text throws and ends the run.
					int variableId = int.Parse((string)(row.ElementAt((int)ObjectImportVariableFileColumn.VariableId).Value ?? "0"), CultureInfo.InvariantCulture);
					string? longName = (string?)row.ElementAt((int)ObjectImportVariableFileColumn.LongName).Value;
					if (string.IsNullOrWhiteSpace(longName))
					{
						continue;
					}

					Variable? existingVariable = null;
					if (variableId > 0)
					{
						existingVariable = await _variableRepository.GetByIdAsync(variableId).ConfigureAwait(false);
					}

					StringBuilder variableLog = new();
					bool variableLogHasContent = false;
					// Unlike the sample-point parser, this one returns the variable itself and
					// reports no association changes.
					ObjectImportVariable? variable = _objectImportVariableParsingService.ParseRow(rowNumber++, row, importData.UserCulture, variableId, longName, existingVariable, variableTypes, udfColumns, variableLog, isDryRun, variableLongNameMaxLength, variableShortNameMaxLength);

					if (variableLog.Length > 0)
					{
						variableLogHasContent = true;
					}

					// Same three-way outcome as the sample-point path. A null result with messages
					// is counted as skipped whether or not its text is appended.
					if (variable != null)
					{
						ObjectImportSaveLog result = await _objectImportRepository.SaveVariableAsync(userPrincipalities, variable, isDryRun).ConfigureAwait(false);
						if (result.Success)
						{
							// A parsed VariableId of zero means the row was added. Any other value
							// means it was updated.
							if (variable.VariableId == 0)
							{
								variablesAdded++;
								addedLog.Append(variableLog.ToString());
								if (!string.IsNullOrWhiteSpace(result.Log))
								{
									addedLog.AppendLine(result.Log);
								}

								addedLog.AppendLine(_translationService.GetTranslation("Variable") + " " + variable.LongName + _dryRunText + " added\r\n--");
							}
							else
							{
								variablesUpdated++;
								updatedLog.Append(variableLog.ToString());
								if (!string.IsNullOrWhiteSpace(result.Log))
								{
									updatedLog.AppendLine(result.Log);
								}

								updatedLog.AppendLine(_translationService.GetTranslation("Variable") + " " + variable.LongName + _dryRunText + " updated\r\n--");
							}
						}
						else
						{
							variablesSkipped++;
							skippedLog.Append(variableLog.ToString());
							if (!string.IsNullOrWhiteSpace(result.Log))
							{
								skippedLog.AppendLine(result.Log);
							}

							skippedLog.AppendLine(_translationService.GetTranslation("Variable") + " " + variable.LongName + _dryRunNotText + " saved\r\n--");
						}
					}
					else if (variableLogHasContent)
					{
						if (variableLog.Length > 0)
						{
							skippedLog.Append(variableLog.ToString());
							skippedLog.AppendLine(_translationService.GetTranslation("Variable") + " " + longName + _dryRunNotText + " saved\r\n--");
						}

						variablesSkipped++;
					}
					else
					{
						variablesWithNoChanges++;
					}
				}

				// Same layout as the sample-point summary: four count lines, "--", then skipped,
				// added and updated detail.
				string finalLog = variablesAdded + " " + _translationService.GetTranslation("Variables") + _dryRunText + " created.\r\n" +
					variablesUpdated + " " + _translationService.GetTranslation("Variables") + _dryRunText + " updated.\r\n" +
					variablesSkipped + " " + _translationService.GetTranslation("Variables") + _dryRunNotText + " saved for reasons listed below.\r\n" +
					variablesWithNoChanges + " " + _translationService.GetTranslation("Variables") + " with no detected changes" + _dryRunText + " ignored.\r\n" +
					"--\r\n" + skippedLog.ToString() + addedLog.ToString() + updatedLog.ToString();

				// Same status rule: dry runs always end DryRunCompleted, otherwise any skipped row
				// makes the result CompleteWithErrors.
				ObjectImportStatus status = isDryRun ? ObjectImportStatus.DryRunCompleted : variablesSkipped > 0 ? ObjectImportStatus.CompleteWithErrors : ObjectImportStatus.Complete;

				return (status, finalLog);
			}
			else
			{
				return (ObjectImportStatus.Uploaded, "Error: No rows found in file");
			}
		}

		/// <summary>
		/// Reads an option as text and parses it with the invariant culture. A null or unparsable
		/// value returns defaultValue. Zero or negative numbers are returned as they are. For
		/// example, "250" gives 250, while "abc" or "2.5" gives the default.
		/// </summary>
		private async Task<int> GetLengthOptionAsync(string optionName, int defaultValue)
		{
			string? value = await _optionsRepository.GetLocalValueByDefaultAsync(optionName).ConfigureAwait(false);
			if (value is null)
			{
				return defaultValue;
			}

			return int.TryParse(value, CultureInfo.InvariantCulture, out int limit) ? limit : defaultValue;
		}
	}
}
