using RENBEBEX.BOL.Interfaces.Services.Objects;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    /// <summary>
    /// The redirect builder of obligation conditions: their edit page needs the condition's obligation, which
    /// ObligationConditionRedirectBuilder reads, so ObjectRedirectFactory resolves it from the services.
    /// </summary>
    public interface IObligationConditionRedirectBuilder : IObjectRedirectBuilder
    {
    }
}
