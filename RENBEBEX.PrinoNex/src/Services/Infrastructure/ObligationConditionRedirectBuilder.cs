/*
 * Builds the edit URL for an obligation condition. It looks up the obligation that owns the
 * condition and fills both ids into a route template using invariant culture. For example,
 * condition 42 under obligation 7 gives ~/ControlPanel/Obligations/7/conditions/edit/42.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Services.Objects;
using System.Globalization;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public class ObligationConditionRedirectBuilder : IObligationConditionRedirectBuilder, IObjectRedirectBuilder
    {
        private readonly IObligationRepository _obligationRepository;
        private string _redirectPage = "~/ControlPanel/Obligations/{0}/conditions/edit/{1}";

        public ObligationConditionRedirectBuilder(IObligationRepository obligationRepository)
        {
            _obligationRepository = obligationRepository;
        }

        public async Task<string> GetRedirectAsync(int conditionId)
        {
            var obligation = await _obligationRepository.GetObligationForConditionAsync(conditionId).ConfigureAwait(false);

            // The lookup must return an obligation, because its Id is read directly.
            return string.Format(CultureInfo.InvariantCulture, _redirectPage, obligation.Id, conditionId);
        }
    }
}
