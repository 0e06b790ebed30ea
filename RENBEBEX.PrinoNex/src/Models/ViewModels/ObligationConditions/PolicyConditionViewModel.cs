/*
 * Adds an ObligationConditionType to a passthrough flag and the condition details partial model.
 */
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.ObligationConditions
{
    public class PolicyConditionViewModel
    {
        public bool IsPassthrough { get; set; }
        public ObligationConditionType ConditionType { get; set; }
        public ConditionDetailsPartialViewModel ConditionDetails { get; set; }
    }
}
