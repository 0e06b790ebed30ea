/*
 * Holds a database id, a passthrough flag, a short condition type and the associations partial
 * model.
 */
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;


namespace RENBEBEX.PrinoNex.Models.ViewModels.Policies
{
    public class PolicyConditionAssociationsViewModel
    {
        public int DatabaseId { get; set; }
        public bool IsPassthrough { get; set; }
        public ConditionAssociationsPartialViewModel ConditionAssociationsModel { get; set; }
        public ObligationConditionTypeShort ConditionType { get; set; }

        /// <summary>
        /// Creates the associations model up front, so views can read it before a caller sets it.
        /// </summary>
        public PolicyConditionAssociationsViewModel()
        {
            ConditionAssociationsModel = new ConditionAssociationsPartialViewModel();
        }
    }
}
