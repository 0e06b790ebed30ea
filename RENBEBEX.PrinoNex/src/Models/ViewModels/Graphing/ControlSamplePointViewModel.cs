/*
 * Describes a sample point drop-down control, with a default control id and title resource key.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    public class ControlSamplePointViewModel
    {
        public string ControlId { get; set; } = "samplePointDropDown";
        public string TitleResource { get; set; } = "SelectSamplePoint";
    }
}
