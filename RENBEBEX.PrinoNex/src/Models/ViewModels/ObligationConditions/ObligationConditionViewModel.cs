/*
 * Pairs a passthrough flag with the condition details partial model.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.ObligationConditions
{
    public class ObligationConditionViewModel
    {
        public bool IsPassthrough { get; set; }

        public ConditionDetailsPartialViewModel ConditionDetails { get; set; }
    }
}
