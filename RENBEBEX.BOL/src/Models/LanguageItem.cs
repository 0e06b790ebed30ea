/*
 * A language entry pairing an id with a language code and a display name. The empty constructor
 * leaves all three properties at their defaults.
 */
namespace RENBEBEX.BOL.Models
{
    public class LanguageItem
    {
        public LanguageItem(int id, string languageCode, string displayName)
        {
            Id = id;
            LanguageCode = languageCode;
            DisplayName = displayName;
        }

        public LanguageItem()
        { }

        public int Id { get; set; }

        public string LanguageCode { get; set; }

        public string DisplayName { get; set; }
    }
}
