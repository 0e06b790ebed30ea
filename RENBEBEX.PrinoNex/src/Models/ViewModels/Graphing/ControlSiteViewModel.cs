/*
 * Describes a site drop-down control that is shown by default, with a default id and title
 * resource key.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    public class ControlSiteViewModel
    {
        public bool HideControl { get; set; } = false;
        public string ControlId { get; set; } = "siteDropDown";
        public string TitleResource { get; set; } = "SelectLocation";
    }
}
