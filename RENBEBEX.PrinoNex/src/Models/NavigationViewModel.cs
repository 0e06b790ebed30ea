using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models
{
    public class NavigationViewModel
    {
        /// <summary>
        /// The list is created up front, so links can be added directly.
        /// </summary>
        public NavigationViewModel()
        {
            ANavLinks = new List<MVCNavigationLink>();
        }

        public List<MVCNavigationLink> ANavLinks { get; set; }
    }
}
