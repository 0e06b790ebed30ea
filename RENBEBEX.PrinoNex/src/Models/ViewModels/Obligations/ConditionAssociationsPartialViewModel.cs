/*
 * Carries a condition and an IsManager flag for the associations partial.
 */
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class ConditionAssociationsPartialViewModel
    {
        public ObligationCondition Condition { get; set; }
        public bool IsManager { get; set; }
    }
}
