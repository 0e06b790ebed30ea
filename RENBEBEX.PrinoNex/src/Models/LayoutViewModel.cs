using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Models;
using RENBEBEX.PrinoNex.Models.ViewModels;

namespace RENBEBEX.PrinoNex.Models
{
    public class LayoutViewModel
    {
        public bool IsPassThrough { get; set; }

        public MainSidebarViewModel Sidebar { get; set; }

        public UserAreaViewModel UserArea { get; set; }

        /// <summary>
        /// The two version banners are separate flags, so either, both or neither can show.
        /// </summary>
        public bool ShowWrongGatewayVersionBanner { get; set; }
        public bool ShowWrongDataDbVersionBanner { get; set; }

        public UserPrincipalities UserPrincipalities { get; set; }
    }
}
