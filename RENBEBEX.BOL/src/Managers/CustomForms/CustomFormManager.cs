/*
 * Keeps the set of selections assigned to a custom form in step with a requested list of selection
 * IDs. It reads the current assignments from the repository and passes both ID lists to the
 * associated-object update service. It also supplies add and remove callbacks that write through
 * the same repository.
 */
using RENBEBEX.BOL.Interfaces.Managers.CustomForms;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.CustomForms
{
    public class CustomFormManager : ICustomFormManager
    {
        private readonly ICustomFormsRepository _customFormRepository;
        private IAssociatedObjectUpdateService _associatedObjectUpdateService;
        public CustomFormManager(ICustomFormsRepository customFormRepository, IAssociatedObjectUpdateService associatedObjectUpdateService)
        {
            _customFormRepository = customFormRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
        }

        public async Task UpdateSelectionsForAsync(int customFormId, IEnumerable<int> selectionIds)
        {
            // Only the keys of the current assignments are used as selection IDs, and they are
            // listed before the service is called.
            var existing = (await _customFormRepository.GetSelectionsAssignedToFormAsync(customFormId).ConfigureAwait(false)).Select(x => x.Key).ToList();
            // Each ID serves as its own key. The update callback does nothing, because a plain int
            // assignment has no other data to change.
            await _associatedObjectUpdateService.UpdateAsync<int, int>(item => item,
                    existing,
                    selectionIds,
                    item => _customFormRepository.AddCustomFormToSelectionAsync(customFormId, item),
                    (updated, existing) => Task.CompletedTask,
                    item => _customFormRepository.RemoveCustomFormFromSelectionAsync(customFormId, item))
                .ConfigureAwait(false);
        }
    }
}
