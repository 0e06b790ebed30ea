/*
 * Registers AutoMapper maps that turn importing and batch-log database result rows into domain
 * objects. All the work happens in the profile constructor: each CreateMap call pairs a result
 * type with a domain type, and ForMember overrides handle columns whose names differ, integer
 * status codes that become enums, zero ids that mean no reference, and nullable flags. Any
 * destination member not configured here is filled by AutoMapper's usual matching by name, so
 * renaming a property on either side can silently change what gets copied.
 */
namespace RENBEBEX.DAL.Repositories.Mappings.Importing
{
    using AutoMapper;
    using System.Collections.Generic;

    public class ImportDataProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// AutoMapper reads these registrations when the profile is added to a mapper
        /// configuration, so every map must be declared here before any mapping call uses it.
        /// </summary>
        public ImportDataProfile()
        {
            // Maps the list-view row to a filtered item. Each status column is an integer cast
            // straight to ResolutionStatus; a C# enum cast does not check range, so a stored code
            // with no matching enum member still maps, as that raw number, without error.
            this.CreateMap<DAL.Results.Importing.ImportDataListResult, BOL.Domain.Importing.FilteredImportData>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lImportDataId))
                .ForMember(d => d.Value, o => o.MapFrom(s => s.sText))
                .ForMember(d => d.LabReference, o => o.MapFrom(s => s.sLabRef))
                .ForMember(d => d.DataSource, o => o.MapFrom(s => s.sSource))
                .ForMember(d => d.SampleReference, o => o.MapFrom(s => s.sSampleRef))
                .ForMember(d => d.VariableStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lVariableStatus))
                .ForMember(d => d.SamplePointStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lSamplePointStatus))
                .ForMember(d => d.SiteStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lSiteStatus))
                .ForMember(d => d.DataSourceStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lDataSourceStatus))
                .ForMember(d => d.SampleTypeStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lSampleTypeStatus))
                .ForMember(d => d.SampleReferenceStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lSampleReferenceStatus))
                .ForMember(d => d.LabReferenceStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lLabReferenceStatus))
                .ForMember(d => d.DateStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lDateStatus))
                .ForMember(d => d.ValueStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lValueStatus));

            // Maps the full import row. For the source, variable, sample point, unit and site ids,
            // zero is treated as no link and becomes null, so lSiteId 0 gives SiteId null while 17
            // gives 17. SampleReferenceId and LabReferenceId are copied unchanged, so 0 stays 0.
            // sSampleRef and sLabRef each feed both the Original and the current property, so both
            // start equal. Nullable flags bAutoValidation and bChanged map null to false, while
            // bDuplicate is copied as it is.
            this.CreateMap<DAL.Results.Importing.ImportDataResult, BOL.Domain.Importing.ImportData>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lImportDataId))
                .ForMember(d => d.OriginalVariable, o => o.MapFrom(s => s.sVariable))
                .ForMember(d => d.OriginalSite, o => o.MapFrom(s => s.sSite))
                .ForMember(d => d.OriginalSamplePoint, o => o.MapFrom(s => s.sSamplePoint))
                .ForMember(d => d.DataSourceId, o => o.MapFrom(s => s.lSourceId == 0 ? null : s.lSourceId))
                .ForMember(d => d.VariableId, o => o.MapFrom(s => s.lVariableId == 0 ? null : s.lVariableId))
                .ForMember(d => d.SamplePointId, o => o.MapFrom(s => s.lSamplePointId == 0 ? null : s.lSamplePointId))
                .ForMember(d => d.UnitId, o => o.MapFrom(s => s.lUnitId == 0 ? null : s.lUnitId))
                .ForMember(d => d.SiteId, o => o.MapFrom(s => s.lSiteId == 0 ? null : s.lSiteId))
                .ForMember(d => d.OriginalDataSource, o => o.MapFrom(s => s.sSource))
                .ForMember(d => d.OriginalDate, o => o.MapFrom(s => s.sDate))
                .ForMember(d => d.OriginalTime, o => o.MapFrom(s => s.sTime))
                .ForMember(d => d.OriginalValue, o => o.MapFrom(s => s.sOriginalText))
                .ForMember(d => d.OriginalValueCulture, o => o.MapFrom(s => s.sCultureName))
                .ForMember(d => d.ConvertedValue, o => o.MapFrom(s => s.dValue))
                .ForMember(d => d.Value, o => o.MapFrom(s => s.sText))
                .ForMember(d => d.OriginalSampleType, o => o.MapFrom(s => s.sSampleType))
                .ForMember(d => d.SampleReferenceId, o => o.MapFrom(s => s.lSampleRefId))
                .ForMember(d => d.OriginalSampleReference, o => o.MapFrom(s => s.sSampleRef))
                .ForMember(d => d.SampleReference, o => o.MapFrom(s => s.sSampleRef))
                .ForMember(d => d.LabReferenceId, o => o.MapFrom(s => s.lLabRefId))
                .ForMember(d => d.OriginalLabReference, o => o.MapFrom(s => s.sLabRef))
                .ForMember(d => d.LabReference, o => o.MapFrom(s => s.sLabRef))
                .ForMember(d => d.OriginalEndDate, o => o.MapFrom(s => s.sEndDate))
                .ForMember(d => d.OriginalEndTime, o => o.MapFrom(s => s.sEndTime))
                .ForMember(d => d.OriginalLocationX, o => o.MapFrom(s => s.sLocationX))
                .ForMember(d => d.LocationX, o => o.MapFrom(s => s.dLocationX))
                .ForMember(d => d.OriginalLocationY, o => o.MapFrom(s => s.sLocationY))
                .ForMember(d => d.LocationY, o => o.MapFrom(s => s.dLocationY))
                .ForMember(d => d.OriginalLocationZ, o => o.MapFrom(s => s.sLocationZ))
                .ForMember(d => d.LocationZ, o => o.MapFrom(s => s.dLocationZ))
                .ForMember(d => d.OriginalUnit, o => o.MapFrom(s => s.sUnit))
                .ForMember(d => d.HasBeenAutoValidated, o => o.MapFrom(s => s.bAutoValidation.GetValueOrDefault()))
                .ForMember(d => d.AnalysedOn, o => o.MapFrom(s => s.dtAnalysis))
                .ForMember(d => d.OriginalAnalysedOn, o => o.MapFrom(s => s.sAnalysis))
                .ForMember(d => d.OriginalDetectionLimit, o => o.MapFrom(s => s.sDetectionLimit))
                .ForMember(d => d.OriginalUncertainty, o => o.MapFrom(s => s.sUncertainty))
                .ForMember(d => d.IsDuplicate, o => o.MapFrom(s => s.bDuplicate))
                .ForMember(d => d.HasChanged, o => o.MapFrom(s => s.bChanged.GetValueOrDefault()))
                .ForMember(d => d.VariableStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lVariableStatus))
                .ForMember(d => d.SamplePointStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lSamplePointStatus))
                .ForMember(d => d.SiteStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lSiteStatus))
                .ForMember(d => d.DataSourceStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lDataSourceStatus))
                .ForMember(d => d.SampleTypeStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lSampleTypeStatus))
                .ForMember(d => d.SampleReferenceStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lSampleReferenceStatus))
                .ForMember(d => d.LabReferenceStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lLabReferenceStatus))
                .ForMember(d => d.DateStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lDateStatus))
                .ForMember(d => d.ValueStatus, o => o.MapFrom(s => (BOL.Domain.Enums.Importing.ResolutionStatus)s.lValueStatus))
                .ForMember(d => d.UserDefinedValues, o =>
                {
                    // Makes AutoMapper keep the UserDefinedValues collection already on the
                    // destination object instead of assigning a new one, so the pairs below are
                    // mapped into that instance.
                    o.UseDestinationValue();
                    // Always builds exactly five pairs, keyed 1 to 5 in column order, so key 3
                    // holds sUDF3. An empty or null column still produces its pair with that
                    // value, so consumers should expect five entries even when no user-defined
                    // fields are filled.
                    o.MapFrom((s, _) => new List<KeyValuePair<int, string>>
                    {
                        new KeyValuePair<int, string>(1, s.sUDF1),
                        new KeyValuePair<int, string>(2, s.sUDF2),
                        new KeyValuePair<int, string>(3, s.sUDF3),
                        new KeyValuePair<int, string>(4, s.sUDF4),
                        new KeyValuePair<int, string>(5, s.sUDF5),
                    });
                });

            // No overrides: every DataStatus member is filled only from a result property of the
            // same name.
            this.CreateMap<DAL.Results.Importing.DataStatusResult, BOL.Domain.Importing.DataStatus>();

            // Only the object type needs configuring, cast from its integer id to ObjectType
            // without a range check; the remaining arguments are matched by name.
            this.CreateMap<DAL.Results.Importing.ImportMessageArgumentResult, BOL.Domain.Importing.ImportMessageArgument>()
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => (BOL.Domain.Enums.Objects.ObjectType)s.lObjectTypeId));

            // In this map the lambda names are reversed: s is the destination LogEntry and d is
            // the source BatchLogResult. ParentStatus uses a nullable enum cast, so a null
            // lImportStatusID stays null. Status has a fallback instead: a null
            // detailedImportStatusId becomes ImportStatus.Success, while a value such as 4 is cast
            // directly to (ImportStatus)4.
            this.CreateMap<DAL.Results.Batches.BatchLogResult, BOL.Domain.Importing.LogEntry>()
                .ForMember(s => s.Id, o => o.MapFrom(d => d.lBatchID))
                .ForMember(s => s.ImportFolder, o => o.MapFrom(d => d.sImportOrigin))
                .ForMember(s => s.WebUploadId, o => o.MapFrom(d => d.lWebFileUploadId))
                .ForMember(s => s.AddedOn, o => o.MapFrom(d => d.dtAdded))
                .ForMember(s => s.ParentStatus, o => o.MapFrom(d => (BOL.Domain.Enums.Importing.ImportStatus?)d.lImportStatusID))
                .ForMember(s => s.Status, o => o.MapFrom(d => d.detailedImportStatusId == default(int?) ? BOL.Domain.Enums.Importing.ImportStatus.Success : (BOL.Domain.Enums.Importing.ImportStatus)d.detailedImportStatusId));

            // Convention only: summary items rely entirely on matching property names between the
            // result and the domain type.
            this.CreateMap<DAL.Results.Importing.ImportSummaryResult, BOL.Domain.Importing.ImportSummaryItem>();

            // Renames the update date, user name and partial-duplicate flag. Every other
            // DuplicateImportDatum member is copied from a result property of the same name.
            this.CreateMap<DAL.Results.Importing.DuplicateImportDatumResult, BOL.Domain.Importing.DuplicateImportDatum>()
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUserName, o => o.MapFrom(s => s.sUserName))
                .ForMember(d => d.IsPartialDuplicate, o => o.MapFrom(s => s.bPartialDuplicate));
        }
    }
}
