/*
 * One translatable entry: a key with its default text, display text and extra data.
 */
namespace RENBEBEX.BOL.Models
{
    public class TranslationItem
    {
        public string key { get; set; }

        public string defaultValue { get; set; }

        public string displayValue { get; set; }

        public string additionalData { get; set; }
    }
}
