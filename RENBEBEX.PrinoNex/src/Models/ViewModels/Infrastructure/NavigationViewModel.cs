/*
 * Wraps the list of navigation links.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure
{
    public class NavigationViewModel
    {
        public NavigationViewModel()
        {
            // The constructor starts the list empty, but the public setter still allows null to be
            // assigned.
            ANavLinks = new List<MVCNavigationLink>();
        }

        public List<MVCNavigationLink> ANavLinks
        {
            get;
            set;
        }
    }
}
