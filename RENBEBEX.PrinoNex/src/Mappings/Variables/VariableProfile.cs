/*
 * Registers AutoMapper rules that turn variable domain objects into response models and turn save
 * requests back into domain variables. It also sets up id conversions in both directions, so a
 * variable can collapse to its Id and a bare int can become a Variable holding only that Id.
 * Several maps build display labels by adding the unit in parentheses after the name. The
 * id-to-label map needs a bool under UseShortName in the mapping context Items.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.PrinoNex.Models.Requests.Variables;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Selections;
using RENBEBEX.PrinoNex.Models.Responses.Variables;

namespace RENBEBEX.PrinoNex.Mappings.Variables
{
    /// <summary>
    /// AutoMapper profile for mapping variable entities to and from domain and view models.
    /// </summary>
    public class VariableProfile : Profile
    {
        /// <summary>
        /// Key for using the short variable name.
        /// </summary>
        public const string UseShortName = "UseShortName";

        /// <summary>
        /// Initializes a new instance of the <see cref="VariableProfile"/> class.
        /// </summary>
        public VariableProfile()
        {
            // List items copy across by matching member names only.
            CreateMap<VariableListItem, VariableListItemResponse>();

            // The Unit member on the variable feeds the response's UnitName.
            CreateMap<Variable, VariableListItemResponse>()
                .ForMember(d => d.UnitName, o => o.MapFrom(s => s.Unit));

            // UpdateInfo gathers the three flat update fields into one nested object.
            // UseDestinationValue fills the collection already on the destination rather than
            // assigning a new one.
            CreateMap<Variable, VariableResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse
                {
                    Date = s.Updated,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }))
                .ForMember(d => d.Aliases, o => { o.MapFrom(s => s.Aliases); o.UseDestinationValue(); })
                .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); })
                .ForMember(d => d.SuiteIds, o => { o.MapFrom(s => s.SuiteIds); o.UseDestinationValue(); })
                .ForMember(d => d.Documents, o => { o.MapFrom(s => s.Documents); o.UseDestinationValue(); })
                .ForMember(d => d.Options, o => { o.MapFrom(s => s.Options); o.UseDestinationValue(); });

            // Each ignored member is left as it is on the target, so mapping a request onto a
            // loaded Variable keeps those values. Documents are filled from the request's
            // DocumentIds.
            CreateMap<SaveVariableRequest, Variable>()
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.Updated, o => o.Ignore())
                .ForMember(d => d.Deleted, o => o.Ignore())
                .ForMember(d => d.UserPermissions, o => o.Ignore())
                .ForMember(d => d.Order, o => o.Ignore())
                .ForMember(d => d.Preset, o => o.Ignore())
                .ForMember(d => d.Unit, o => o.Ignore())
                .ForMember(d => d.LongNameUnit, o => o.Ignore())
                .ForMember(d => d.NumberDataPoints, o => o.Ignore())
                .ForMember(d => d.Aliases, o => { o.MapFrom(s => s.Aliases); o.UseDestinationValue(); })
                .ForMember(d => d.SuiteIds, o => { o.MapFrom(s => s.SuiteIds); o.UseDestinationValue(); })
                .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); })
                .ForMember(d => d.Documents, o => { o.MapFrom(s => s.DocumentIds); o.UseDestinationValue(); })
                .ForMember(d => d.Options, o => { o.MapFrom(s => s.Options); o.UseDestinationValue(); });

            // Produces an Id-to-label pair, such as for a pick list.
            CreateMap<Variable, KeyValuePair<int, string>>()
                .ConstructUsing((v, context) =>
                {
                    // The caller must pass a bool under UseShortName in the map options' Items.
                    // True picks ShortName, and false picks LongName.
                    var name = (bool)context.Items[UseShortName] ? v.ShortName : v.LongName;
                    // A unit is added only when UnitId is set and positive. UnitId 3 with Unit
                    // "mg" gives " (mg)", while null or 0 gives nothing.
                    var unit = v.UnitId.HasValue && v.UnitId.Value > 0 ? $" ({v.Unit})" : string.Empty;

                    // ShortName "NO3" with unit "mg" yields the pair (Id, "NO3 (mg)").
                    return new KeyValuePair<int, string>(v.Id, name + unit);
                });

            // Turns a variable into its Id, so collections of variables can map to collections of
            // ints.
            CreateMap<Variable, int>().ConstructUsing(s => s.Id);

            // Builds a stub whose only set value is the Id. Id is ignored because the constructor
            // already sets it, and the other listed members stay at their defaults.
            CreateMap<int, Variable>()
                .ConstructUsing(s => new Variable { Id = s })
                .ForMember(d => d.Id, o => o.Ignore())
                .ForMember(d => d.ShortName, o => o.Ignore())
                .ForMember(d => d.LongName, o => o.Ignore())
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.Updated, o => o.Ignore())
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
                .ForMember(d => d.VariableTypeId, o => o.Ignore())
                .ForMember(d => d.Status, o => o.Ignore())
                .ForMember(d => d.Unit, o => o.Ignore())
                .ForMember(d => d.LongNameUnit, o => o.Ignore())
                .ForMember(d => d.NumberDataPoints, o => o.Ignore())
                .ForMember(d => d.Colour, o => o.Ignore())
                .ForMember(d => d.Documents, o => o.Ignore())
                .ForMember(d => d.Options, o => o.Ignore());

            // Data entry options become just their OptionValue items.
            CreateMap<VariableForDataEntry, VariableDataEntryResponse>()
                .ForMember(d => d.Options, o =>
                {
                    // This fills the destination's existing Options collection instead of
                    // replacing it.
                    o.UseDestinationValue();
                    o.MapFrom(s => s.Options.Select(x => x.OptionValue));
                });

            // Both names get the same unit rule as the pair map, but here the short and long forms
            // are kept side by side.
            CreateMap<Variable, EntityNamePairResponse>()
                .ForMember(d => d.LongName, o => o.MapFrom(s => s.LongName + (s.UnitId.HasValue && s.UnitId.Value > 0 ? string.Format(" ({0})", s.Unit) : string.Empty)))
                .ForMember(d => d.ShortName, o => o.MapFrom(s => s.ShortName + (s.UnitId.HasValue && s.UnitId.Value > 0 ? string.Format(" ({0})", s.Unit) : string.Empty)));
        }
    }
}
