using System;

namespace RENBEBEX.BOL.Interfaces.Managers
{
    /// <summary>
    /// Functions handling links used by MP5 Desktop, e.g., in DataEntry Forms
    /// </summary>
    public interface IDesktopLinkManager
    {
        /// <summary>
        /// Create a Uri for MP5 Desktop, which when clicked opens MP5 Web
        /// </summary>
        string CreateDesktopLink();
    }
}
