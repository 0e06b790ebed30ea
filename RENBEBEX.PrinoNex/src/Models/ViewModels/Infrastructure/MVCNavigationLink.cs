using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure
{
    public class MVCNavigationLink
    {
        /// <summary>
        /// New links start enabled and visible with an empty Submenu, so a link with no children
        /// gives an empty list, never null.
        /// </summary>
        public MVCNavigationLink()
        {
            IsEnabled = true;
            IsVisible = true;
            Submenu = new List<MVCNavigationLink>();
        }


        public string LinkName { get; set; }

        public string LinkUrl { get; set; }

        /// <summary>
        /// Flag saying whether a link is enabled or not
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Flag saying whether a link is visible or not
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Gets or sets a unique id related to a link
        /// </summary>
        public string LinkId { get; set; }

        /// <summary>
        /// The name of the icon associated with this link
        /// </summary>
        public string IconName { get; set; }


        /// <summary>
        /// The explicit values fix Top at 0 and Bottom at 1; VerticalPosition defaults to Top when
        /// not set.
        /// </summary>
        public enum Position
        {
            Top = 0,
            Bottom = 1
        }

        public Position VerticalPosition { get; set; }


        /// <summary>
        /// Gets or sets any sub-menu items.
        /// </summary>
        public List<MVCNavigationLink> Submenu
        {
            get;
            set;
        }

        /// <summary>
        /// Used to populate the SVG statcked icon for this nav item
        /// </summary>
        public string StackedIcons { get; internal set; }
    }
}
