/*
 * Fetches the details of a selection, returning an empty SelectionDetails rather than null.
 */
#nullable enable

using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionDetailsManager : ISelectionDetailsManager
    {
        private readonly ISelectionDetailsRepository _selectionDetailsRepository;

        public SelectionDetailsManager(ISelectionDetailsRepository selectionDetailsRepository)
        {
            _selectionDetailsRepository = selectionDetailsRepository;
        }

        public async Task<SelectionDetails> GetDetailsAsync(int selectionId)
        {
            SelectionDetails? details = null;

            // Id 0 skips the repository call. Both that case and a null result from the repository
            // yield a new, empty SelectionDetails, so callers never get null.
            if (selectionId != 0)
            {
                details = await _selectionDetailsRepository.GetDetailsAsync(selectionId).ConfigureAwait(continueOnCapturedContext: false);
            }

            return details ?? new SelectionDetails();
        }
    }
}
