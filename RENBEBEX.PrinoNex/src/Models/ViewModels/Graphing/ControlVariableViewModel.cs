/*
 * Gives a variable drop-down control a default id and a title resource key.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    public class ControlVariableViewModel
    {
        public string ControlId { get; set; } = "variableDropDown";
        public string TitleResource { get; set; } = "SelectVariable";
    }
}
