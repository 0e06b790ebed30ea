/*
 * Maps match rules both ways: a Rule into a RuleResponse and a RuleRequest into a Rule, each by
 * matching member names.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MatchRule;
using RENBEBEX.PrinoNex.Models.Responses.MatchRule;
using RENBEBEX.PrinoNex.Models.Requests.MatchRule;

namespace RENBEBEX.PrinoNex.Mappings.Selections
{
    public class MatchRuleProfile : Profile
    {
        public MatchRuleProfile()
        {
            CreateMap<Rule, RuleResponse>();
            CreateMap<RuleRequest, Rule>();
        }
    }
}
