
namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    /// <summary>
    /// Wrapper class to contain language details for the language dropdown select lise.
    /// </summary>
    public class DropDownLanguage
    {
        /// <summary>
        /// Value is the culture code posted back; Text is what the list shows.
        /// </summary>
        public string Value { get; set; }
        public string Text { get; set; }
    }
}
