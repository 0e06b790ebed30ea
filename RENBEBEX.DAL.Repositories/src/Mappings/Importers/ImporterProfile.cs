/*
 * Registers AutoMapper maps that turn stored import settings and import log rows into the domain
 * AutoImport and AutoImportLogItem objects, and turn a domain AutoImport back into a table row.
 * All maps are declared in the constructor, so they exist once AutoMapper builds its configuration
 * from this profile. Members not named in a map are matched by AutoMapper's same-name convention,
 * so renaming a property on either side silently changes what gets copied.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.DAL.Entities.Aliases;
using RENBEBEX.DAL.Entities.Importers;
using RENBEBEX.DAL.Results.Importers;

namespace RENBEBEX.DAL.Repositories.Mappings.Importers
{
    using Objects = RENBEBEX.BOL.Domain.Importers;
    /// <summary>
    /// Inherits from BaseAlriViobaseProfile, so any maps or settings that base class declares are
    /// registered alongside the ones below.
    /// </summary>
    public class ImporterProfile : BaseAlriViobaseProfile
    {

        /// <summary>
        /// Each CreateMap call adds one source-to-destination pair, and AutoMapper applies it
        /// whenever that pair of types is mapped anywhere in the program.
        /// </summary>
        public ImporterProfile()
        {
            // Only the key is renamed here; every other AutoImport member is filled from a table
            // column with the same name, if one exists.
            CreateMap<tblAutoImport, Objects.AutoImport>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lAutoImportID));

            // Each ignored column is left at its default on the new entity instead of being read
            // from the domain object, and marking it ignored keeps AutoMapper's configuration
            // validation from reporting it as unmapped.
            CreateMap<Objects.AutoImport, tblAutoImport>()
                .ForMember(d => d.lAutoImportID, o => o.MapFrom(s => s.Id))
                .ForMember(d => d.sBaseStyle, o => o.Ignore())
                .ForMember(d => d.sComment, o => o.Ignore())
                .ForMember(d => d.sConnectionString, o => o.Ignore())
                .ForMember(d => d.lUpdateUserID, o => o.Ignore())
                .ForMember(d => d.dtUpdate, o => o.Ignore())
                .ForMember(d => d.bForceResolveColumn, o => o.Ignore())
                .ForMember(d => d.sDataSourceProgID, o => o.Ignore())
                .ForMember(d => d.sDataFormatProgID, o => o.Ignore())
                .ForMember(d => d.sDataSourceSettings, o => o.Ignore())
                .ForMember(d => d.sDataFormatSettings, o => o.Ignore())
                .ForMember(d => d.bImportWizard, o => o.Ignore())
                .ForMember(d => d.sSeperator, o => o.Ignore())
                .ForMember(d => d.sStringIndicator, o => o.Ignore())
                .ForMember(d => d.bTrim, o => o.Ignore())
                .ForMember(d => d.bHorizontal, o => o.Ignore())
                .ForMember(d => d.lTypeOfData, o => o.Ignore())
                .ForMember(d => d.sFieldsAssigned, o => o.Ignore())
                .ForMember(d => d.bCreateMissedResolves, o => o.Ignore())
                .ForMember(d => d.sBlankReplacementValue, o => o.Ignore())
                .ForMember(d => d.sErrorValue, o => o.Ignore())
                .ForMember(d => d.sErrorReplacement, o => o.Ignore())
                .ForMember(d => d.lLinesToRemove, o => o.Ignore())
                .ForMember(d => d.bCommit, o => o.Ignore())
                .ForMember(d => d.bAllFail, o => o.Ignore())
                .ForMember(d => d.bMultiRowHeader, o => o.Ignore())
                .ForMember(d => d.sRecordComment, o => o.Ignore())
                .ForMember(d => d.bClearAll, o => o.Ignore())
                .ForMember(d => d.bDeleted, o => o.Ignore())
                .ForMember(d => d.sPreProcessScript, o => o.Ignore())
                .ForMember(d => d.bDoNotOverwrite, o => o.Ignore())
                .ForMember(d => d.bAutoApproved, o => o.Ignore())
                .ForMember(d => d.lDateFormat, o => o.Ignore())
                .ForMember(d => d.lStatusID, o => o.Ignore())
                .ForMember(d => d.sEmbedFilter, o => o.Ignore())
                .ForMember(d => d.bEmbedBatch, o => o.Ignore())
                .ForMember(d => d.bEmbedSamplePoint, o => o.Ignore())
                .ForMember(d => d.bEmbedSampleReference, o => o.Ignore())
                .ForMember(d => d.bEmbedLabReference, o => o.Ignore())
                .ForMember(d => d.lDataTypeID, o => o.Ignore())
                .ForMember(d => d.bDropDown, o => o.Ignore())
                .ForMember(d => d.bClearDuplicates, o => o.Ignore())
                .ForMember(d => d.tblAlias, o => o.Ignore())
                .ForMember(d => d.lSamplePointId, o => o.Ignore())
                .ForMember(d => d.lSiteId, o => o.Ignore())
                .ForMember(d => d.lVariableId, o => o.Ignore())
                .ForMember(d => d.lUnitId, o => o.Ignore())
                .ForMember(d => d.lSourceId, o => o.Ignore())
                .ForMember(d => d.lSampleTypeId, o => o.Ignore());

            // Integer flags become booleans only when they equal exactly 1, so a stored 0 or 2
            // maps to false. Nullable flags that use ?? false treat null as off. The date format
            // and status numbers are cast straight to their enums, so a number without a named
            // member still maps without error.
            CreateMap<AutoImportResult, Objects.AutoImport>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lAutoImportID))
                .ForMember(d => d.Culture, o => o.MapFrom(s => s.sImporterCulture))
                .ForMember(d => d.DateFormat, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Importing.ImporterDateFormat)s.lDateFormat))
                .ForMember(d => d.ColumnSeparator, o => o.MapFrom(s => s.sSeperator))
                .ForMember(d => d.StringDelimiter, o => o.MapFrom(s => s.sStringIndicator))
                .ForMember(d => d.Status, o => o.MapFrom(s => (BOL.Domain.Enums.Objects.Status)s.lStatusID))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.DataSourceId, o => o.MapFrom(s => s.lSourceID))
                .ForMember(d => d.TrimSpaces, o => o.MapFrom(s => s.bTrim == 1))
                .ForMember(d => d.CreateMissingObjects, o => o.MapFrom(s => s.bCreateMissedResolves == 1))
                .ForMember(d => d.AutomaticallyCommit, o => o.MapFrom(s => s.bCommit == 1))
                .ForMember(d => d.RetainFullFileOnFailure, o => o.MapFrom(s => s.bAllFail))
                .ForMember(d => d.RetainFullFileOnUnresolvedColumn, o => o.MapFrom(s => s.bForceResolveColumn == 1))
                .ForMember(d => d.ClearUncommittedOnCompletion, o => o.MapFrom(s => s.bClearAll == 1))
                .ForMember(d => d.DuplicateHandling, o => o.MapFrom((s, _) => {
                    // A null clear-duplicates flag counts as false.
                    bool clearDuplicates = s.bClearDuplicates.GetValueOrDefault();
                    // A null do-not-overwrite flag also counts as false, so a row with both flags
                    // null and partial-duplicate commit on maps to UpdateExisting.
                    bool doNotOverwrite = s.bDoNotOverwrite.GetValueOrDefault();

                    // The three flags act as a lookup table. For example, partial commit on with
                    // both other flags off gives UpdateExisting.
                    if (s.bCommitPartialDuplicate && !clearDuplicates && !doNotOverwrite) return ImporterDuplicateHandling.UpdateExisting;
                    // Partial commit on, clear off and do-not-overwrite on gives AllowDuplicate.
                    if (s.bCommitPartialDuplicate && !clearDuplicates && doNotOverwrite) return ImporterDuplicateHandling.AllowDuplicate;
                    // Partial commit on with both clear and do-not-overwrite on gives
                    // ReplaceExisting.
                    if (s.bCommitPartialDuplicate && clearDuplicates && doNotOverwrite) return ImporterDuplicateHandling.ReplaceExisting;

                    // Every remaining combination falls through to Fail: partial commit off,
                    // whatever the other two flags are, and partial commit on with clear on but
                    // do-not-overwrite off.
                    return ImporterDuplicateHandling.Fail;
                }))
                .ForMember(d => d.AutoApproveCommittedRecords, o => o.MapFrom(s => s.bAutoApproved ?? false))
                .ForMember(d => d.MultipleHeaderRows, o => o.MapFrom(s => s.bMultiRowHeader))
                .ForMember(d => d.AssumeBlankEntriesAreSameAsRowAbove, o => o.MapFrom(s => s.bDropDown ?? false))
                .ForMember(d => d.ErrorReplacementValue, o => o.MapFrom(s => s.sErrorReplacement))
                .ForMember(d => d.EmbedSplitCharacters, o => o.MapFrom(s => s.sEmbeddedFileLinkingSplitCharacters))
                .ForMember(d => d.EmbedMinimumCharacters, o => o.MapFrom(s => s.yEmbeddedFileLinkingMinimumCharacters))
                .ForMember(d => d.EmbedSplitOnSpace, o => o.MapFrom(s => s.bEmbeddedFileLinkingSplitOnSpace))
                .ForMember(d => d.EmbedLinkToBatch, o => o.MapFrom(s => s.bEmbedBatch))
                .ForMember(d => d.EmbedMatchToSamplePoint, o => o.MapFrom(s => s.bEmbedSamplePoint))
                .ForMember(d => d.EmbedMatchToSampleRef, o => o.MapFrom(s => s.bEmbedSampleReference))
                .ForMember(d => d.EmbedMatchToLabRef, o => o.MapFrom(s => s.bEmbedLabReference));

            // From - AutoImportListResult
            CreateMap<AutoImportListResult, Objects.AutoImport>()
                    .ForMember(d => d.Id, o => o.MapFrom(s => s.lAutoImportId))
                    .ForMember(d => d.Comment, o => o.Ignore()) // not populated in SP
                    .ForMember(d => d.PreProcessScript, o => o.Ignore()); // not populated in SP

            // The stored message number is cast to AutoImportLogMessage, and the two date columns,
            // two string columns and the integer column are copied into the item's general-purpose
            // value slots under new names.
            CreateMap<AutoImportLogResult, Objects.AutoImportLogItem>()
                .ForMember(d => d.Message, o => o.MapFrom(s => (AutoImportLogMessage)s.lMessage))
                .ForMember(d => d.DateTimeValue, o => o.MapFrom(s => s.dtDate))
                .ForMember(d => d.DateTimeValue2, o => o.MapFrom(s => s.dtDate2))
                .ForMember(d => d.StringValue, o => o.MapFrom(s => s.sValue))
                .ForMember(d => d.StringValue2, o => o.MapFrom(s => s.sValue2))
                .ForMember(d => d.IntegerValue, o => o.MapFrom(s => s.lValue));
        }

    }
}
