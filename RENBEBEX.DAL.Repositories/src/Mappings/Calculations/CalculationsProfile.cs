/*
 * Registers the mappings that turn calculation-related database result rows into domain objects
 * and key/value pairs, all inside the constructor. Members that are not configured explicitly are
 * matched by name. Explicit rules handle renamed columns, enum casts from numeric columns, and
 * defaults for null values.
 */
#region

using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.DAL.Results.Calculations;

#endregion

namespace RENBEBEX.DAL.Repositories.Mappings.Calculations;

public class CalculationsProfile : BaseAlriViobaseProfile
{
    /// <summary>
    /// Every map is registered once, when the profile is constructed. Callers then map each result
    /// type through the configured mapper rather than through this class directly.
    /// </summary>
    public CalculationsProfile()
    {
        // No member rules are given, so every CalculationRoot property must share a name with a
        // result column to be filled.
        CreateMap<usp_CalcRoot_ListRoots_Result, CalculationRoot>();

        // Only the name needs a rule. The remaining CalculationChild members are filled by
        // matching names.
        CreateMap<usp_CalcRoot_ListChildren_Result, CalculationChild>()
            .ForMember(d => d.CalculationName, o =>
                o.MapFrom(s => s.sCalcName));

        // The instance is created through the two-argument constructor from CalcId and CalcName.
        // Members not set by that constructor are still filled by matching names afterwards.
        CreateMap<CalculationsForSamplePointResult, CalculationListItem>()
            .ConstructUsing(s => new CalculationListItem(s.CalcId, s.CalcName));

        // KeyValuePair cannot be filled member by member, so the pair is built directly: lCalcID
        // becomes the key and sCalcName the value.
        CreateMap<CalcListResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lCalcID, s.sCalcName));

        // A null yCalcType becomes CalculationType.None. Any other value is cast as-is, so a
        // stored 3 becomes (CalculationType)3.
        CreateMap<CalcListResult, CalculationListItem>()
            .ForMember(d => d.CalculationType, o =>
                o.MapFrom(s => s.yCalcType.HasValue ? (CalculationType)s.yCalcType : CalculationType.None))
            .ForMember(d => d.Name, o =>
                o.MapFrom(s => s.sCalcName))
            .ForMember(d => d.Id, o =>
                o.MapFrom(s => s.lCalcID))
            .ForMember(d => d.IsActive, o =>
                o.MapFrom(s => s.bActive));

        // Uses the same null-to-None rule as the list result above. The name and other members
        // come from matching names.
        CreateMap<GeneralCalculation, CalculationListItem>()
            .ForMember(d => d.CalculationType, o =>
                o.MapFrom(s => s.yCalcType.HasValue ? (CalculationType)s.yCalcType : CalculationType.None))
            .ForMember(d => d.Id, o =>
                o.MapFrom(s => s.lCalcID));

        CreateMap<PredefinedCalculationTypeResult, PredefinedCalculationType>()
            .ForMember(d => d.Id, o =>
                o.MapFrom(s => s.lCustomCalculationTypeId))
            .ForMember(d => d.Name, o =>
                o.MapFrom(s => s.sCalcName));

        // Here yCalcType, lStatusID and yNonNumericBehaviour are cast straight to their enums with
        // no fallback. UpdateDate is filled from the dtCreation column.
        CreateMap<CalculationResult, Calculation>()
            .ForMember(d => d.Id, o =>
                o.MapFrom(s => s.lCalcID))
            .ForMember(d => d.Name, o =>
                o.MapFrom(s => s.sCalcName))
            .ForMember(d => d.UpdateDate, o =>
                o.MapFrom(s => s.dtCreation))
            .ForMember(d => d.CalcType, o =>
                o.MapFrom(s => (CalculationType)s.yCalcType))
            .ForMember(d => d.IsDeleted, o =>
                o.MapFrom(s => s.bDeleted))
            .ForMember(d => d.ResultVariableId, o =>
                o.MapFrom(s => s.lVariableResultID))
            .ForMember(d => d.ResultDataSourceId, o =>
                o.MapFrom(s => s.lSourceID))
            .ForMember(d => d.ResultSamplePointId, o =>
                o.MapFrom(s => s.lResultLocationID))
            .ForMember(d => d.ResultSampleTypeId, o =>
                o.MapFrom(s => s.lTargetSampleTypeID))
            .ForMember(d => d.Status, o =>
                o.MapFrom(s => (Status)s.lStatusID))
            .ForMember(d => d.NonNumericBehaviour, o =>
                o.MapFrom(s => (NonNumericBehaviour)s.yNonNumericBehaviour))
            .ForMember(d => d.CustomAllSamplePoints, o =>
                o.MapFrom(s => s.bCustomAllSamplePoints.GetValueOrDefault(false)))
            .ForMember(d => d.CustomAllVariables, o =>
                o.MapFrom(s => s.bCustomAllVariables.GetValueOrDefault(false)))
            .ForMember(d => d.IsActive, o =>
                o.MapFrom(s => s.bActive))
            .ForMember(d => d.CustomCalculationTypeId, o =>
                o.MapFrom(s => s.lCustomCalculationTypeID ?? 0));

        // A missing lObjectTypeId stays null on ObjectType instead of becoming the enum's default
        // value.
        CreateMap<PredefinedCalculationTypeParameterResult, PredefinedCalculationTypeParameter>()
            .ForMember(d => d.Id, o =>
                o.MapFrom(s => s.lCustomCalculationTypeParameterID))
            .ForMember(d => d.Name, o =>
                o.MapFrom(s => s.sParameterName))
            .ForMember(d => d.Type, o =>
                o.MapFrom(s => (PredefinedCalculationParameterType)s.lParameterType))
            .ForMember(d => d.IsRequired, o =>
                o.MapFrom(s => s.bRequired))
            .ForMember(d => d.ObjectType, o =>
                o.MapFrom(s => s.lObjectTypeId.HasValue ? (ObjectType?)s.lObjectTypeId.Value : null));

        CreateMap<CalculationParameterValueResult, PredefinedCalculationParameterValue>()
            .ForMember(d => d.Id, o =>
                o.MapFrom(s => s.lCalcParameterValueId))
            .ForMember(d => d.Name, o =>
                o.MapFrom(s => s.sParameterName))
            .ForMember(d => d.Type, o =>
                o.MapFrom(s => (PredefinedCalculationParameterType)s.lParameterType))
            .ForMember(d => d.IsRequired, o =>
                o.MapFrom(s => s.bRequired))
            .ForMember(d => d.ObjectType, o =>
                o.MapFrom(s => s.lObjectTypeId.HasValue ? (ObjectType?)s.lObjectTypeId.Value : null))
            .ForMember(d => d.ValueString, o =>
                o.MapFrom(s => s.sValue))
            .ForMember(d => d.ValueNumeric, o =>
                o.MapFrom(s => s.lValue > 0 ? (double?)s.lValue : s.dValue))
            .ForMember(d => d.ValueDate, o =>
                o.MapFrom(s => s.dtValue))
            .ForMember(d => d.ValueBoolean, o =>
                o.MapFrom(s => s.bValue));

        // A null SPTName becomes an empty string, so the pair's value is never null.
        CreateMap<CalculationGroupSamplePointResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.SPTGroupId, s.SPTName ?? string.Empty));

        // The batch id becomes the log's Id. Every other member is matched by name.
        CreateMap<CalculationLogResult, CalculationLog>()
            .ForMember(d => d.Id, o =>
                o.MapFrom(s => s.lBatchID));

        // lCalcAggId becomes CalculationId, and yCalcType is cast directly to CalculationType.
        CreateMap<CalculationOrderResult, CalculationOrder>()
            .ForMember(d => d.CalculationId, o =>
                o.MapFrom(s => s.lCalcAggId))
            .ForMember(d => d.CalculationType, o =>
                o.MapFrom(s => (CalculationType)s.yCalcType))
            .ForMember(d => d.Name, o =>
                o.MapFrom(s => s.sCalcName));
    }
}
