/*
 * Configures AutoMapper to store a filter request's rule tree as JSON text in Filter.FilterInfo
 * and to parse that text back into a FilterRule for responses. Id and OwnerId are ignored, so this
 * mapping never sets them.
 */
using System.Linq;
using System.Text.Json;
using Castle.DynamicLinqQueryBuilder;
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Requests.Filters;
using RENBEBEX.PrinoNex.Models.Responses.Filters;
using RENBEBEX.BOL.Domain.Filters;

namespace RENBEBEX.PrinoNex.Mappings.Filtering
{
    public class FilterProfile : Profile
    {
        public FilterProfile()
        {
            // Map from request object to Filter record
            this.CreateMap<FilterRequest, Filter>()
                .ForMember(x => x.FilterInfo, o =>
                {
                    o.MapFrom((s, _) =>
                    {
                        JsonNetFilterRule rule = s.FilterRules;
                        // Top-level rule values are replaced by their string form before
                        // serializing, so a value of 5 is stored as "5"; this edits the request's
                        // rule objects in place.
                        rule.Rules = rule.Rules.Select(x => { x.Value = x.Value?.ToString(); return x; }).ToList();
                        string rules = JsonSerializer.Serialize(rule);
                        return rules;
                    });
                })
                .ForMember(d => d.Id, o => o.Ignore())
                .ForMember(d => d.OwnerId, o => o.Ignore());

            // Map from Domain Filter entity to Response
            this.CreateMap<Filter, FilterResponse>()
                .ForMember(x => x.FilterRules, o =>
                {
                    o.MapFrom((s, d) =>
                    {
                        FilterRule rules = JsonSerializer.Deserialize<FilterRule>(s.FilterInfo);
                        // Each value read back from the JSON is turned into a string again,
                        // matching how values were stored.
                        rules.Rules = rules.Rules.Select(x => { x.Value = x.Value?.ToString(); return x; }).ToList();
                        return rules;
                    });
                });
        }

    }
}
