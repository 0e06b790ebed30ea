/*
 * List page model: a title, the add-button text, and the ObligationItem entries to show.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class ObligationItemViewModel
    {
        public string ItemAddText { get; set; }
        public string PageTitle { get; set; }
        public List<ObligationItem> Items { get; set; }
    }
}
