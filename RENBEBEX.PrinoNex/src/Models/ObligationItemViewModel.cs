using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models
{
    public class ObligationItem
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }

    public class ObligationItemViewModel
    {
        public string ItemAddText { get; set; }

        public string PageTitle { get; set; }

        /// <summary>
        /// Not created here, so Items is null until assigned, unlike the list in
        /// NavigationViewModel.
        /// </summary>
        public List<ObligationItem> Items { get; set; }
    }
}
