using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security
{
    /// <summary>
    /// Contract for repositories working with Activation
    /// </summary>
    public interface IActivationRepository
    {
        /// <summary>
        /// Stores a licence activation.
        /// </summary>
        Task RecordActivationAsync(LicenceActivation activation);
        /// <summary>
        /// Returns null when no activation has been recorded.
        /// </summary>
        Task<LicenceActivation?> GetLastAsync();
    }
}
