using System.Collections.Generic;
using BOL.Enums;

namespace RENBEBEX.PrinoNex.Models
{
    public class MVCNavigationLink
    {
        /// <summary>
        /// Links start enabled and visible with an empty submenu, so items can be added to Submenu
        /// without a null check.
        /// </summary>
        public MVCNavigationLink()
        {
            IsEnabled = true;
            IsVisible = true;
            Submenu = new List<MVCNavigationLink>();
        }

        /// <summary>
        /// Top or bottom vertical alignment
        /// </summary>
        public enum Position
        {
            Top,
            Bottom
        }

        public string LinkName { get; set; }

        public string LinkUrl { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsVisible { get; set; }

        public string LinkId { get; set; }

        public string IconName { get; set; }

        public Position VerticalPosition { get; set; }

        public List<MVCNavigationLink> Submenu { get; set; }

        /// <summary>
        /// The setter is internal, so only code in this assembly can assign it.
        /// </summary>
        public string StackedIcons { get; internal set; }
    }
}
