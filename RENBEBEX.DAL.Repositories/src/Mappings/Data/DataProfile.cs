/*
 * Registers two AutoMapper maps from data-access result rows to domain objects, turning the
 * results' type-prefixed property names into domain property names. Each ForMember pairs one
 * destination member with one source member. Destination members not listed here fall back to
 * AutoMapper's same-name matching. The maps apply once this profile is added to a mapper
 * configuration.
 */
using RENBEBEX.DAL.Results.Datums;

namespace RENBEBEX.DAL.Repositories.Mappings.Data;

public class DataProfile : BaseAlriViobaseProfile
{
    public DataProfile()
    {
        // Validation rules keep the expected range and decimal places as they are. The last and
        // next readings each arrive as separate text, numeric and date columns.
        this.CreateMap<VariableValidationRulesResult, RENBEBEX.BOL.Domain.Variables.VariableValidationRules>()
                .ForMember(d => d.MinExpected, o =>
                    {
                        o.MapFrom(s => s.dMinExpected);
                    }
                )
                .ForMember(d => d.MaxExpected, o =>
                {
                    o.MapFrom(s => s.dMaxExpected);
                }
                )
                .ForMember(d => d.DecimalPlaces, o =>
                {
                    o.MapFrom(s => s.lDecimalPlaces);
                }
                )
                .ForMember(d => d.PreviousTextValue, o =>
                {
                    // Last-reading columns feed the Previous members and next-reading columns feed
                    // the Next members, so one reading fills three domain properties.
                    o.MapFrom(s => s.sLastReading);
                }
                )
                .ForMember(d => d.PreviousNumericValue, o =>
                {
                    o.MapFrom(s => s.dLastReading);
                }
                )
                .ForMember(d => d.PreviousDate, o =>
                {
                    o.MapFrom(s => s.dtLastReading);
                }
                )
                .ForMember(d => d.NextNumericValue, o =>
                {
                    o.MapFrom(s => s.dNextReading);
                }
                )
                .ForMember(d => d.NextTextValue, o =>
                {
                    o.MapFrom(s => s.sNextReading);
                }
                )
                .ForMember(d => d.NextDate, o =>
                {
                    o.MapFrom(s => s.dtNextReading);
                }
                )
            ;

        // For a duplicate datum, lDataId becomes the domain Id, update time and user name gain an
        // Update prefix, and bPartialDuplicate fills IsPartialDuplicate.
        this.CreateMap<DuplicateDatumResult, RENBEBEX.BOL.Domain.Data.DuplicateDatum>()
                .ForMember(d => d.Id, o =>
                {
                    o.MapFrom(s => s.lDataId);
                }
                )
                .ForMember(d => d.UpdateDate, o =>
                {
                    o.MapFrom(s => s.dtUpdate);
                }
                )
                .ForMember(d => d.UpdateUserName, o =>
                {
                    o.MapFrom(s => s.sUserName);
                }
                )
                .ForMember(d => d.IsPartialDuplicate, o =>
                {
                    o.MapFrom(s => s.bPartialDuplicate);
                }
                )
            ;
    }
}
