using RENBEBEX.BOL.Domain.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Selections
{
    /// <summary>
    /// Repository for showing extra details about selections in a Gateway database
    /// </summary>
    public interface IGatewaySelectionRepository
    {
        /// <summary>
        /// Lists the reasons, if any, that stop the selection from being deleted.
        /// </summary>
        Task<IEnumerable<DeleteCheckError>?> CheckDeletionAsync(int databaseId, int selectionId);
    }
}
