/*
 * Gathers what the page layout needs: a pass-through flag, the sidebar and user-area models, two
 * banner flags for gateway and data-database versions, and the user's UserPrincipalities.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.PrinoNex.Models.ViewModels.Users;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure
{
    public class LayoutViewModel
    {
        public bool IsPassThrough
        {
            get;
            set;
        }

        /// <summary>
        /// Sidebar and UserArea have no default, so they are null until assigned.
        /// </summary>
        public MainSidebarViewModel Sidebar
        {
            get;
            set;
        }

        public UserAreaViewModel UserArea
        {
            get;
            set;
        }

        public bool ShowWrongGatewayVersionBanner { get; set; }

        public bool ShowWrongDataDbVersionBanner { get; set; }

        public UserPrincipalities UserPrincipalities { get; set; }
    }
}
