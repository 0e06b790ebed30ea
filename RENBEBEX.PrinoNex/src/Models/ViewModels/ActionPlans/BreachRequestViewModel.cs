/*
 * Carries a page size, a page number and ActionCenterFilterOptions for a paged request.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.ActionPlans
{
    public class BreachRequestViewModel
    {
        public int lPageSize { get; set; }
        public int lPageNumber { get; set; }
        public ActionCenterFilterOptions filterOptions { get; set; }
    }
}
