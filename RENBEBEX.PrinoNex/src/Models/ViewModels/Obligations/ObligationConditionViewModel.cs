/*
 * Wraps the shared condition details model with a pass-through flag.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class ObligationConditionViewModel
    {
        public bool IsPassthrough { get; set; }

        public ConditionDetailsPartialViewModel ConditionDetails { get; set; }
    }
}
