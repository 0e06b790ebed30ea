/*
 * Registers AutoMapper maps that turn data-layer result rows, whose fields carry type-prefixed
 * names, into monitoring-schedule domain objects: inherited items, hierarchy nodes, alert links,
 * lab measures, and excluded or included objects. Every map is set up in the constructor, so any
 * mapper configured with this profile can translate these result types. Destination members not
 * named in a ForMember call are filled by AutoMapper's usual same-name matching.
 */
#region 

using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.DAL.Results.MonitoringSchedules;

#endregion

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules;

public partial class MonitoringScheduleProfile : BaseAlriViobaseProfile
{
    #region MainConstructor

    public MonitoringScheduleProfile()
    {
        // Variable rows and suite rows both map to the same InheritedItem shape, so callers
        // receive only an Id and an inherited flag, not which kind of row produced it.
        CreateMap<MonitoringScheduleVariableResult, InheritedItem>()
            .ForMember(o => o.Id, o => o.MapFrom(s => s.lVariableId))
            .ForMember(o => o.Inherited, o => o.MapFrom(s => s.bInherited));

        CreateMap<MonitoringScheduleVariableSuiteResult, InheritedItem>()
            .ForMember(o => o.Id, o => o.MapFrom(s => s.lSuiteId))
            .ForMember(o => o.Inherited, o => o.MapFrom(s => s.bInherited));

        CreateMap<QAQCSampleTypeResult, SampleTypeInheritedItem>()
            .ForMember(o => o.SampleTypeId, o => o.MapFrom(s => s.lSampleTypeId))
            .ForMember(o => o.SampleTypeSpecialRuleId, o => o.MapFrom(s => s.lSampleTypeSpecialRuleId));

        CreateMap<HierarchicalSampleTemplateResult, HierarchicalSampleTemplate>()
            .ForMember(o => o.Order, o => o.MapFrom(s => s.lOrder));

        // Only a status of exactly 1 yields ALERTED; 0, 2 or any other value yields GENERATED.
        CreateMap<HierarchicalSamplePointResult, HierarchicalSamplePoint>()
            .ForMember(o => o.SamplePointType,
                o =>
                    o.MapFrom(s => s.lSampleStatus == 1 ? SampleStatus.ALERTED : SampleStatus.GENERATED))
            .ForMember(o => o.Order, o => o.MapFrom(s => s.lOrder));

        // This is a plain numeric enum cast, so a value with no matching AlertType member passes
        // through as that number instead of being rejected.
        CreateMap<HierarchicalAlertAttachmentResult, HierarchicalAlertAttachment>()
            .ForMember(o => o.EventType, o => o.MapFrom(s => (AlertType)s.lEventType));

        CreateMap<HierarchicalAlertRecipientResult, HierarchicalAlertRecipient>()
            .ForMember(o => o.EventType, o => o.MapFrom(s => (AlertType)s.yEventType));

        CreateMap<MeasureLabExportResult, LaboratoryMeasure>()
            .ForMember(o => o.Name, o => o.MapFrom(s => s.sLongName));

        // The sample point wins over the sample type as parent. For example, lSamplePointId 7 and
        // lSampleTypeId 3 give parent 7 of type SAMPLE_POINT, while lSamplePointId 0 or below
        // gives parent 3 of type SAMPLE_TYPE. The parent id and parent type use the same test, so
        // they always agree.
        CreateMap<MonitoringScheduleVariableExclusionResult, ExcludedObject>()
            .ForMember(o => o.ObjectType, o => o.MapFrom(s => ObjectType.VARIABLE))
            .ForMember(o => o.ObjectId, o => o.MapFrom(s => s.lVariableId))
            .ForMember(o => o.ObjectParentId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
            .ForMember(o => o.ParentObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SAMPLE_POINT : ObjectType.SAMPLE_TYPE))
            .ForMember(o => o.Inherited, o => o.MapFrom(s => s.bInherited));

        // This uses the same parent rule as variable exclusions; only the fixed ObjectType and the
        // source of the object id differ.
        CreateMap<MonitoringScheduleVariableSuiteExclusionResult, ExcludedObject>()
            .ForMember(o => o.ObjectType, o => o.MapFrom(s => ObjectType.VARIABLE_SUITE))
            .ForMember(o => o.ObjectId, o => o.MapFrom(s => s.lSuiteId))
            .ForMember(o => o.ObjectParentId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
            .ForMember(o => o.ParentObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SAMPLE_POINT : ObjectType.SAMPLE_TYPE))
            .ForMember(o => o.Inherited, o => o.MapFrom(s => s.bInherited));

        // Template exclusions are tagged TEST_COST and identified by the test cost id, with the
        // same point-before-type parent rule.
        CreateMap<MonitoringScheduleSampleTemplateExclusionResult, ExcludedObject>()
            .ForMember(o => o.ObjectType, o => o.MapFrom(s => ObjectType.TEST_COST))
            .ForMember(o => o.ObjectId, o => o.MapFrom(s => s.lTestCostId))
            .ForMember(o => o.ObjectParentId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
            .ForMember(o => o.ParentObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SAMPLE_POINT : ObjectType.SAMPLE_TYPE))
            .ForMember(o => o.Inherited, o => o.MapFrom(s => s.bInherited));

        // The inclusion maps mirror the exclusion maps field for field but produce IncludedObject.
        // A change to the parent rule has to be repeated in all five exclusion and inclusion maps
        // to keep them consistent.
        CreateMap<MonitoringScheduleVariableInclusionResult, IncludedObject>()
            .ForMember(o => o.ObjectType, o => o.MapFrom(s => ObjectType.VARIABLE))
            .ForMember(o => o.ObjectId, o => o.MapFrom(s => s.lVariableId))
            .ForMember(o => o.ObjectParentId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
            .ForMember(o => o.ParentObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SAMPLE_POINT : ObjectType.SAMPLE_TYPE))
            .ForMember(o => o.Inherited, o => o.MapFrom(s => s.bInherited));

        CreateMap<MonitoringScheduleVariableSuiteInclusionResult, IncludedObject>()
            .ForMember(o => o.ObjectType, o => o.MapFrom(s => ObjectType.VARIABLE_SUITE))
            .ForMember(o => o.ObjectId, o => o.MapFrom(s => s.lSuiteId))
            .ForMember(o => o.ObjectParentId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
            .ForMember(o => o.ParentObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SAMPLE_POINT : ObjectType.SAMPLE_TYPE))
            .ForMember(o => o.Inherited, o => o.MapFrom(s => s.bInherited));
    }
    #endregion
}
