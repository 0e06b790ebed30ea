/*
 * Extends GraphingViewModel with one PreviewData string and inherits all of its graphing members.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    public class GraphingPreviewViewModel : GraphingViewModel
    {
        public string PreviewData { get; set; }
    }
}
