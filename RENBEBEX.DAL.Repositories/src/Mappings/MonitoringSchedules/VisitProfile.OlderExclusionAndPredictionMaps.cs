/*
 * Registers AutoMapper maps that turn visit-record query rows into domain objects. Three kinds of
 * exclusion rows become ExcludedObject, prediction rows become PredictedVisitRecord, and visit
 * rows become VisitRecord. All three exclusion maps use the same parent rule and all set bExclude
 * to false. Every map is declared in the constructor, so callers get them by loading this profile
 * into a mapper configuration.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Auth;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Schmea.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    public partial class VisitProfile: BaseAlriViobaseProfile
    {
        /// <summary>
        /// AutoMapper records the CreateMap calls made here when the profile is built. A mapping is
        /// only available once the profile is part of a configuration.
        /// </summary>
        public VisitProfile()
        {

            // Variable exclusions: the variable id is the object, and its parent is either a sample
            // point or a sample type: a positive lSamplePointId wins, otherwise the sample type id
            // is used. A point id of zero or below is treated as absent, so such a row's parent is
            // the sample type. bExclude is always false here, whatever the row holds.
            CreateMap<VisitRecordVariableExclusionResult, ExcludedObject>()
                .ForMember(o => o.lObjectType, m => m.MapFrom(s => ObjectType.APP_Variables))
                .ForMember(o => o.lId, m => m.MapFrom(s => s.lVariableId))
                .ForMember(o => o.lParentId, m => m.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(o => o.lParentObjectType, m => m.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.APP_SamplePoints : ObjectType.APP_SampleTypes))
                .ForMember(o => o.bExclude, m => m.MapFrom( s => false));



            // Suite exclusions use the same parent rule as variable exclusions. For example,
            // lSamplePointId 0 with lSampleTypeId 7 gives parent 7 of type sample types, while
            // lSamplePointId 3 gives parent 3 of type sample points.
            CreateMap<VisitRecordVariableSuiteExclusionResult, ExcludedObject>()
                .ForMember(o => o.lObjectType, m => m.MapFrom(s => ObjectType.APP_VariableSuites))
                .ForMember(o => o.lId, m => m.MapFrom(s => s.lSuiteId))
                .ForMember(o => o.lParentId, m => m.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(o => o.lParentObjectType, m => m.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.APP_SamplePoints : ObjectType.APP_SampleTypes))
                .ForMember(o => o.bExclude, m => m.MapFrom(s => false));

            // The template's object id comes from lTestCostId, and its parent follows the same
            // point-over-type rule as the maps above.
            CreateMap<VisitRecordSampleTemplateExclusionResult, ExcludedObject>()
                .ForMember(o => o.lObjectType, m => m.MapFrom(s => ObjectType.APP_SampleTemplates))
                .ForMember(o => o.lId, m => m.MapFrom(s => s.lTestCostId))
                .ForMember(o => o.lParentId, m => m.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(o => o.lParentObjectType, m => m.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.APP_SamplePoints : ObjectType.APP_SampleTypes))
                .ForMember(o => o.bExclude, m => m.MapFrom(s => false));



            // Only the two dates are configured by hand here. Any other destination member whose
            // name matches a source member is filled by AutoMapper's name convention.
            CreateMap<VisitRecordPredictionResult, PredictedVisitRecord>()
            .ForMember(o => o.dtActual, m => m.MapFrom(s => s.dtActual))
            .ForMember(o => o.dtPlanned, m => m.MapFrom(s => s.dtPlanned));

            // lVisitRecordId becomes lId and dtUpdate becomes dtModified. Integer codes are cast
            // straight to enums (lStatus to VisitState, lStatusId to StatusState), so an unlisted
            // code gives an undefined enum value rather than an error. The delay-unit casts target
            // nullable FrequencyUnit, so a null column stays null instead of becoming a default
            // unit. bOverride always starts false, whatever the row holds.
            CreateMap<VisitRecordResult, VisitRecord>()
                .ForMember(o => o.lId, o => o.MapFrom(s => s.lVisitRecordId))
                .ForMember(o => o.dtPlanned, m => m.MapFrom(s => s.dtPlanned))
                .ForMember(o => o.dtActual, m => m.MapFrom(s => s.dtActual))
                .ForMember(o => o.lSampleDelayUnits, m => m.MapFrom(s => (FrequencyUnit?)s.lSampleDelayUnits))
                .ForMember(o => o.lAnalysisDelayUnits, m => m.MapFrom(s => (FrequencyUnit?)s.lAnalysisDelayUnits))
                .ForMember(o => o.bSampleReference, m => m.MapFrom(s => s.bSampleReference))
                .ForMember(o => o.lReminderDelayUnits, m => m.MapFrom(s => (FrequencyUnit?)s.lReminderDelayUnits))
                .ForMember(o => o.lStatusReportDelayUnits, m => m.MapFrom(s => (FrequencyUnit?)s.lStatusReportDelayUnits))
                .ForMember(o => o.bDeleted, m => m.MapFrom(s => s.bDeleted))
                .ForMember(o => o.dtCheckedLast, m => m.MapFrom(s => s.dtCheckedLast))
                .ForMember(o => o.bFastTrack, m => m.MapFrom(s => s.bFastTrack))
                .ForMember(o => o.bHazardous, m => m.MapFrom(s => s.bHazardous))
                .ForMember(o => o.bAdHoc, m => m.MapFrom(s => s.bAdHoc))
                .ForMember(o => o.eState, m => m.MapFrom(s => (VisitState)s.lStatus))
                .ForMember(o => o.eStatus, m => m.MapFrom(s => (StatusState)s.lStatusId))
                .ForMember(o => o.dtModified, m => m.MapFrom(s => s.dtUpdate))
                .ForMember(o => o.bMicroVisit, m => m.MapFrom(s => s.bMicroVisit))
                .ForMember(o => o.dtLabReceived, m => m.MapFrom(s => s.dtLabReceived))
                .ForMember(o => o.dtComplete, m => m.MapFrom(s => s.dtComplete))
                .ForMember(o => o.bOverride, m => m.MapFrom(s => false))
                .ForMember(o => o.bReplicatePercentage, m => m.MapFrom(s => s.bReplicatePercentage));
        }
    }
}
