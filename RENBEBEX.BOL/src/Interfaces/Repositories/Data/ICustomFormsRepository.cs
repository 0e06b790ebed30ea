/*
 * Synchronous contract linking custom forms to selections: adding or removing a link, listing
 * forms, and listing selections as int and string pairs that are or are not assigned to a form.
 */
using RENBEBEX.BOL.ClientData.CustomForms;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ICustomFormsRepository
    {
        void AddCustomFormToSelection(int customFormId, int selectionId);

        IEnumerable<CustomForm> GetAllCustomForms();
        IEnumerable<CustomForm> GetCustomFormsBySelection(int selectionId);

        IEnumerable<KeyValuePair<int, string>> GetSelectionsAssignedToForm(int customFormId);

        IEnumerable<KeyValuePair<int, string>> GetSelectionsNotAssignedToForm(int customFormId);

        void RemoveCustomFormFromSelection(int customFormId, int selectionId);
    }
}
