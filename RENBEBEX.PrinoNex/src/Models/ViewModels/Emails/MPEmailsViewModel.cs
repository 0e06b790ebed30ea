/*
 * View model that carries only a culture name string.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Emails
{
    public class MPEmailsViewModel
    {
        public string Culture { get; set; }
    }
}
