/*
 * Pairs the shared condition details with the full condition type and a pass-through flag.
 */
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class PolicyConditionViewModel
    {
        public bool IsPassthrough { get; set; }
        public ObligationConditionType ConditionType { get; set; }
        public ConditionDetailsPartialViewModel ConditionDetails { get; set; }
    }
}
