/*
 * Adds one SelectionId alongside the inherited SelectionIds array.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Selections
{
    public class DeleteSelectionRequest : BaseSelectionRequest
    {
        public int SelectionId { get; set; }
    }
}
