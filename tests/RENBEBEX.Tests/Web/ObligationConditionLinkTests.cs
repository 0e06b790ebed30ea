using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.PrinoNex.Controllers.api.Obligations;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// The condition's threshold link is held as links to the threshold's rules: removing the threshold
    /// unlinks its rules on that condition and leaves the rules of other thresholds linked.
    /// </summary>
    public class ObligationConditionLinkTests
    {
        [Fact]
        public async Task RemovingAThreshold_UnlinksOnlyItsOwnRules()
        {
            var removed = new List<int>();
            var rules = new[]
            {
                new ThresholdRule { Id = 11, ThresholdId = 1 },
                new ThresholdRule { Id = 12, ThresholdId = 1 },
                new ThresholdRule { Id = 21, ThresholdId = 2 }
            };
            var controller = new ObligationConditionThresholdApiController(
                Fake<IUserPrincipalityFactory>.Create((m, a) => null),
                Fake<IObligationConditionThresholdRuleRepository>.Create((m, a) => { removed.Add((int)a[1]); return Task.CompletedTask; }),
                Fake<IThresholdRuleRepository>.Create((m, a) => Task.FromResult<IEnumerable<ThresholdRule>>(rules)));

            await controller.RemoveLink(conditionId: 7, thresholdId: 1);

            Assert.Equal(new[] { 11, 12 }, removed);
        }
    }
}
