/*
 * Holds the language chosen when switching the display language.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.FirstUser
{
    public class SwitchLanguageViewModel
    {
        public string SelectedLanguage { get; set; }
    }
}
