/*
 * Carries a database id and a passthrough flag for the policy tree.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Policies
{
    public class PolicyTreeViewModel
    {
        public int DatabaseId { get; set; }
        public bool IsPassthrough { get; set; }
    }
}
