/*
 * Authorization requirement holding a set of feature codes and a boolean condition over them;
 * ToString serialises the whole requirement, with all its public properties, to JSON.
 */
using System.Collections.Generic;
using System.Text.Json;
using RENBEBEX.BOL.Domain.Enums.Security;
using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies
{
    public class FeaturePolicy : IAuthorizationRequirement
    {
        public ICollection<FeatureCode> FeatureCodes { get; set; } = new List<FeatureCode>();
        public BooleanCondition Condition { get; set; }

        public override string ToString()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
