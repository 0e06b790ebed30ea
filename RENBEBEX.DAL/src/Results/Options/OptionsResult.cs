/*
 * Holds an option id with a default string and optional local and plural forms.
 */
namespace RENBEBEX.DAL.Results.Options;

public class OptionsResult
{
    public int lOptionsId { get; set; }
    public string sDefault { get; set; }
    public string? sLocal { get; set; }
    public string? sPlural { get; set; }
}
