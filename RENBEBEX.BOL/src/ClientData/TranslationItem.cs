/*
 * Holds a key with its default value, display value and extra data, all as strings.
 */
namespace RENBEBEX.BOL.ClientData;

public class TranslationItem
{
    public string key { get; set; }
    public string defaultValue { get; set; }
    public string displayValue { get; set; }
    public string additionalData { get; set; }
}
