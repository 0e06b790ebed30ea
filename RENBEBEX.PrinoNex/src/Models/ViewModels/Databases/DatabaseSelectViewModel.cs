/*
 * Pairs dropdown items for the selectable databases with the currently chosen database id.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Databases
{
    public class DatabaseSelectViewModel
    {
        public IEnumerable<SelectListItem> Databases { get; set; }
        public int CurrentDatabaseId { get; set; }
    }
}
