/*
 * Holds a language's id, code and display name.
 */
namespace RENBEBEX.BOL.ClientData;

public class LanguageItem
{
    public LanguageItem(int id, string languageCode, string displayName)
    {
        this.Id = id;
        this.LanguageCode = languageCode;
        this.DisplayName = displayName;
    }

    /// <summary>
    /// Leaves Id at 0 and both strings null until they are set.
    /// </summary>
    public LanguageItem(){}

    public int Id { get; set; }
    public string LanguageCode { get; set; }
    public string DisplayName { get; set; }
}
