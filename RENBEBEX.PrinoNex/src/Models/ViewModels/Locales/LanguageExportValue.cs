/*
 * Pairs an exported string with an editability flag. The constructor sets IsEditable to false when
 * it is omitted.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Locales
{
    public class LanguageExportValue
    {
        public LanguageExportValue(string value, bool isEditable = false)
        {
            Value = value;
            IsEditable = isEditable;
        }

        public string Value { get; set; }
        public bool IsEditable { get; set; }
    }
}
