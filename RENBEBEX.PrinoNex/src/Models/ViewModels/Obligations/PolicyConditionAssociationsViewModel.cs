/*
 * Page model for policy condition associations. The constructor creates ConditionAssociationsModel
 * up front, so views can read it without a null check.
 */
using RENBEBEX.BOL.ClientData.Obligations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class PolicyConditionAssociationsViewModel
    {
        public PolicyConditionAssociationsViewModel()
        {
            ConditionAssociationsModel = new ConditionAssociationsPartialViewModel();
        }

        public int DatabaseId { get; set; }

        public bool IsPassthrough { get; set; }

        public ConditionAssociationsPartialViewModel ConditionAssociationsModel { get; set; }

        /// <summary>
        /// Short form of the condition type.
        /// </summary>
        public ObligationConditionTypeShort ConditionType { get; set; }
    }
}
