/*
 * Pairs an exported text value with an editable flag; the constructor sets both, and the flag
 * defaults to false.
 */
namespace RENBEBEX.PrinoNex.Models.Translation
{
    public class LanguageExportValue
    {
        public LanguageExportValue(
            string value,
            bool isEditable = false)
        {
            Value = value;
            IsEditable = isEditable;
        }

        public string Value { get; set; }

        public bool IsEditable { get; set; }
    }
}
