/*
 * Backs a custom forms page with assigned and unassigned selections as id and name pairs, and
 * select lists of databases and forms.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    public class CustomFormsModel
    {
        public IEnumerable<KeyValuePair<int, string>> AssignedSelections { get; set; }
        public IEnumerable<KeyValuePair<int, string>> UnassignedSelections { get; set; }
        public IEnumerable<SelectListItem> Databases { get; set; }
        public IEnumerable<SelectListItem> Forms { get; set; }

        /// <summary>
        /// These are public fields rather than properties; the ids start at 0 and the name at null.
        /// </summary>
        public string customFormName = null;
        public int customFormId = 0;
        public int databaseId = 0;
        public int selectionId = 0;
    }
}
