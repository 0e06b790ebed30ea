/*
 * Lists custom forms and assigns them to selections or removes them. Forms can be read in full,
 * per selection, or as the selections a form is assigned to.
 */
using RENBEBEX.BOL.ClientData.CustomForms;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms
{
    public interface ICustomFormsRepository
    {
        /// <summary>
        /// AddCustomFormToSelectionAsync and RemoveCustomFormFromSelectionAsync act on the same
        /// pair of customFormId and selectionId.
        /// </summary>
        Task AddCustomFormToSelectionAsync(int customFormId, int selectionId);

        Task<IEnumerable<CustomForm>> GetAllCustomFormsAsync();

        Task<IEnumerable<CustomForm>> GetCustomFormsBySelectionAsync(int selectionId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetSelectionsAssignedToFormAsync(int customFormId);

        Task RemoveCustomFormFromSelectionAsync(int customFormId, int selectionId);
    }
}
