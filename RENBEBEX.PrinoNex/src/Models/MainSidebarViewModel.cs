using RENBEBEX.BOL.Models;

namespace RENBEBEX.PrinoNex.Models
{
    /// <summary>
    /// Nothing is created here, so Links and Logos start null.
    /// </summary>
    public class MainSidebarViewModel
    {
        public NavigationViewModel Links { get; set; }

        public bool IsDebug { get; set; }

        public LogosModel Logos { get; set; }


    }
}
