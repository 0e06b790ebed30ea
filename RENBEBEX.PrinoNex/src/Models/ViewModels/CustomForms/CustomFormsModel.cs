/*
 * Holds a custom form's name and ids, its assigned and unassigned selections as id-name pairs, and
 * dropdown items for databases and forms. The name and ids are public fields, which ASP.NET Core
 * model binding does not fill by default.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.CustomForms
{
    public class CustomFormsModel
    {
        public string customFormName;
        public int customFormId;
        public int databaseId;
        public int selectionId;
        public IEnumerable<KeyValuePair<int, string>> AssignedSelections { get; set; }
        public IEnumerable<KeyValuePair<int, string>> UnassignedSelections { get; set; }
        public IEnumerable<SelectListItem> Databases { get; set; }
        public IEnumerable<SelectListItem> Forms { get; set; }
    }
}
