/*
 * Registers AutoMapper maps that turn data-access rows (stored-procedure results and the
 * tblVariable entity) into domain objects for variables, variable suites, options and selections.
 * Each map renames the prefixed source columns onto domain properties, casts integer status and
 * type ids to enums, and marks as ignored the destination members that the source does not supply.
 * Two of the maps fold five separate user-defined-field columns into one numbered list.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Domain.VariableSuites;
using RENBEBEX.DAL.Entities.Variables;
using RENBEBEX.DAL.Results.SampleTemplates;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Variables;

namespace RENBEBEX.DAL.Repositories.Mappings.Variables;

public class VariableProfile : BaseAlriViobaseProfile
{
    /// <summary>
    /// All maps are registered here in the constructor, so they exist once the profile is added to
    /// an AutoMapper configuration; unlisted members fall back to AutoMapper's same-name matching.
    /// </summary>
    public VariableProfile()
    {
        // The names map from the columns that already include the unit, so callers of this map get
        // names with the unit text built in.
        CreateMap<GetVariableWithStatusResult, Variable>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableId))
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId))
            .ForMember(d => d.LongName, o => o.MapFrom(s => s.sLongNameAndUnit))
            .ForMember(d => d.ShortName, o => o.MapFrom(s => s.sShortNameAndUnit));

        // Casting the status id to StatusState accepts any integer, including one that no enum
        // member defines.
        CreateMap<LoadVariableResult, Variable>()
            .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate))
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableID))
            .ForMember(d => d.UserPermissions, o => o.Ignore())
            .ForMember(d => d.LongNameUnit, o => o.Ignore())
            .ForMember(d => d.UpdateUsername, o => o.MapFrom(s => s.sUpdateUser))
            .ForMember(d => d.NumberDataPoints, o => o.Ignore())
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID))
            .ForMember(d => d.Documents, o => o.Ignore())
            .ForMember(d => d.IsKey, o => o.MapFrom(s => s.bKey))
            .ForMember(d => d.UserDefinedValues, o =>
            {
                // Makes AutoMapper map into the list the destination Variable already holds
                // instead of assigning a new list instance.
                o.UseDestinationValue();
                // Each user-defined column becomes a pair keyed by its position, so sUDF3 = "x"
                // yields the entry (3, "x"); empty or null columns still produce their entry.
                o.MapFrom((s, _) => new List<KeyValuePair<int, string>>
                {
                    new(1, s.sUDF1),
                    new(2, s.sUDF2),
                    new(3, s.sUDF3),
                    new(4, s.sUDF4),
                    new(5, s.sUDF5)
                });
            });

        // Deleted variables and suites reuse the ordinary list-item types, so only the id column
        // and, for variables, the unit column need renaming.
        CreateMap<DeletedVariableResult, VariableListItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableId))
            .ForMember(d => d.UnitName, o => o.MapFrom(s => s.sUnit));

        CreateMap<DeletedVariableSuiteResult, VariableSuiteListItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSuiteId));

        CreateMap<VariableSuiteListResult, VariableSuiteListItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSuiteId));

        // Same shape as the LoadVariableResult map, except that UpdateUsername and IsKey are
        // ignored here because this list result does not supply them.
        CreateMap<sp_ListVariable_Result, Variable>()
            .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate))
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableID))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.UserPermissions, o => o.Ignore())
            .ForMember(d => d.NumberDataPoints, o => o.Ignore())
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID))
            .ForMember(d => d.Documents, o => o.Ignore())
            .ForMember(d => d.IsKey, o => o.Ignore())
            .ForMember(d => d.UserDefinedValues, o =>
            {
                o.UseDestinationValue();
                o.MapFrom((s, _) => new List<KeyValuePair<int, string>>
                {
                    new(1, s.sUDF1),
                    new(2, s.sUDF2),
                    new(3, s.sUDF3),
                    new(4, s.sUDF4),
                    new(5, s.sUDF5)
                });
            });

        // Each option row keeps the variable id it belongs to, with the option text as its value.
        CreateMap<VariableOptionsListResult, VariableOption>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableID))
            .ForMember(d => d.OptionValue, o => o.MapFrom(s => s.sOptionText));

        // When the tblUnit navigation is null, Unit becomes an empty string rather than null;
        // audit fields and permissions are ignored because the table row does not carry them.
        CreateMap<tblVariable, Variable>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableID))
            .ForMember(d => d.Unit, o => o.MapFrom(s => s.tblUnit != null ? s.tblUnit.Name : string.Empty))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.Updated, o => o.Ignore())
            .ForMember(d => d.UserPermissions, o => o.Ignore())
            .ForMember(d => d.LongNameUnit, o => o.Ignore())
            .ForMember(d => d.NumberDataPoints, o => o.Ignore())
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID))
            .ForMember(d => d.Documents, o => o.Ignore())
            .ForMember(d => d.IsKey, o => o.MapFrom(s => s.bKey));

        // Only Id and VariableTypeId are mapped explicitly; the long ignore list leaves the
        // remaining Variable members to same-name matching or to their defaults.
        CreateMap<SampleTemplateVariableResult, Variable>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableID))
            .ForMember(d => d.VariableTypeId, o => o.MapFrom(s => s.iVariableTypeId))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.UpdateUserId, o => o.Ignore())
            .ForMember(d => d.LessThanMultiplier, o => o.Ignore())
            .ForMember(d => d.PhysicalMin, o => o.Ignore())
            .ForMember(d => d.PhysicalMax, o => o.Ignore())
            .ForMember(d => d.UnitId, o => o.Ignore())
            .ForMember(d => d.DecimalPlaces, o => o.Ignore())
            .ForMember(d => d.Comment, o => o.Ignore())
            .ForMember(d => d.Deleted, o => o.Ignore())
            .ForMember(d => d.UserPermissions, o => o.Ignore())
            .ForMember(d => d.Order, o => o.Ignore())
            .ForMember(d => d.Preset, o => o.Ignore())
            .ForMember(d => d.CASNumber, o => o.Ignore())
            .ForMember(d => d.IsKey, o => o.Ignore())
            .ForMember(d => d.Status, o => o.Ignore())
            .ForMember(d => d.LongNameUnit, o => o.Ignore())
            .ForMember(d => d.NumberDataPoints, o => o.Ignore())
            .ForMember(d => d.Colour, o => o.Ignore())
            .ForMember(d => d.Updated, o => o.Ignore())
            .ForMember(d => d.Documents, o => o.Ignore());

        // Only the id column is renamed; every other member relies on same-name matching with the
        // result's columns.
        CreateMap<usp_Lists_VariablesForUser_Result, Variable>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableID));

        // Reading text, numeric values and dates are copied separately for both the last and the
        // next reading.
        CreateMap<SelectionVariableBySamplePointAndDateResult, VariableForDataEntry>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.VariableID))
            .ForMember(d => d.VariableType, o => o.MapFrom((s, _, _) =>
            {
                // A null type id yields a null VariableType; a value such as 3 becomes
                // (VariableType)3 whether or not the enum defines it.
                if (s.iVariableTypeID.HasValue)
                {
                    return (BOL.Domain.Enums.Variables.VariableType?)s.iVariableTypeID.Value;
                }
                return null;
            }))
            .ForMember(d => d.Name, o => o.MapFrom(s => s.sDisplayVarWithUnit))
            .ForMember(d => d.NextReading, o => o.MapFrom(s => s.sNextReading))
            .ForMember(d => d.LastReading, o => o.MapFrom(s => s.sLastReading))
            .ForMember(d => d.NextReadingValue, o => o.MapFrom(s => s.dNextReading))
            .ForMember(d => d.LastReadingValue, o => o.MapFrom(s => s.dLastReading))
            .ForMember(d => d.LastReadingDate, o => o.MapFrom(s => s.dtLastReading))
            .ForMember(d => d.NextReadingDate, o => o.MapFrom(s => s.dtNextReading));

        // The unit is appended in parentheses only when it is present: "Flow" with unit "m3/s"
        // gives "Flow (m3/s)", while a null or empty unit gives just "Flow". A null name with unit
        // "kg" gives " (kg)".
        CreateMap<SelectionVariableResult, EntityNamePair>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableId))
            .ForMember(d => d.LongName, o => o.MapFrom(s => s.sVariableLongName + (string.IsNullOrEmpty(s.sUnit) ? string.Empty : $" ({s.sUnit})")))
            .ForMember(d => d.ShortName, o => o.MapFrom(s => s.sVariableShortName + (string.IsNullOrEmpty(s.sUnit) ? string.Empty : $" ({s.sUnit})")));
    }
}
