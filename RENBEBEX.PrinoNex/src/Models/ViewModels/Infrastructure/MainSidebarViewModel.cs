/*
 * Bundles the sidebar's navigation links, a debug flag and the Logos options object; none of these
 * has a default, so Links and Logos start null.
 */
using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure
{
    public class MainSidebarViewModel
    {
        public NavigationViewModel Links
        {
            get;
            set;
        }

        public bool IsDebug
        {
            get;
            set;
        }

        public Logos Logos
        {
            get;
            set;
        }
    }
}
