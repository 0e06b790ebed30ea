/*
 * Reads and changes custom forms and their links to selections by calling stored procedures on a
 * data context that is created only when first needed. Each list method turns every procedure row
 * into a CustomForm or an id and name pair. It then calls ToList, so the procedure runs during the
 * call and not when the result is enumerated later. The add and remove link calls pass their ids
 * straight to their procedures with no checks here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public sealed class CustomFormsRepository : baseMP5DBRepository, ICustomFormsRepository
    {
        /// <summary>
        /// Nothing is created until Context is first read, so building the repository opens no
        /// database resources.
        /// </summary>
        private Lazy<DataDBContext> _lazyContext;
        private DataDBContext Context => _lazyContext.Value;
        
        public CustomFormsRepository(Lazy<DataDBContext> lazyContext)
        {
            _lazyContext = lazyContext;
        }
        
        public IEnumerable<CustomForm> GetAllCustomForms()
        {
            // A null status stays null, and any other status is cast to int before it is stored.
            return Context.usp_CustomForms_List().Select(f => new CustomForm
            {
                lCustomFormID = f.lCustomFormID,
                sName = f.sName,
                sFormPage = f.sFormPage,
                bDeleted = f.bDeleted,
                lStatusID = f.lStatusID == null ? (int?)null : (int)f.lStatusID.GetValueOrDefault()
            }).ToList();
        }

        public IEnumerable<CustomForm> GetCustomFormsBySelection(int selectionId)
        {
            return Context.usp_CustomForms_ListForSelection(selectionId).Select(f => new CustomForm
            {
                lCustomFormID = f.lCustomFormID,
                sName = f.sName,
                sFormPage = f.sFormPage,
                bDeleted = f.bDeleted,
                lStatusID = f.lStatusID == null ? (int?)null : (int)f.lStatusID.GetValueOrDefault()
            }).ToList();
        }

        public void AddCustomFormToSelection(int customFormId, int selectionId)
        {
            Context.usp_CustomForms_LinkSelection_Add(customFormId, selectionId);
        }

        public void RemoveCustomFormFromSelection(int customFormId, int selectionId)
        {
            Context.usp_CustomForms_LinkSelection_Remove(customFormId, selectionId);
        }

        public IEnumerable<KeyValuePair<int, string>> GetSelectionsNotAssignedToForm(int customFormId)
        {
            var notAssignedSelections = Context.usp_CustomForm_SelectionsNotAssigned(customFormId);
            // Each selection becomes a pair of its id and store name. The result is a list and not
            // a dictionary, so a repeated id appears as separate pairs.
            return notAssignedSelections.Select(s => new KeyValuePair<int, string>(s.lSelectionID, s.sSelectionStoreName)).ToList();
        }

        public IEnumerable<KeyValuePair<int, string>> GetSelectionsAssignedToForm(int customFormId)
        {
            var assignedSelections = Context.usp_CustomForm_SelectionsAssignedToForm(customFormId);
            return assignedSelections.Select(s => new KeyValuePair<int, string>(s.lSelectionID, s.sSelectionStoreName)).ToList();
        }
    }
}
