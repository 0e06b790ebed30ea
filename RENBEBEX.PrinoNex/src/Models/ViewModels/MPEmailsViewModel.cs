/*
 * Carries a single culture string for its view.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    public class MPEmailsViewModel
    {
        public string Culture { get; set; }
    }
}
