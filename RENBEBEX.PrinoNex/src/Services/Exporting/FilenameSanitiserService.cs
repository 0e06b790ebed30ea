/*
 * Makes text usable in a file name by replacing every character that is not a letter, digit,
 * space, underscore, hyphen or parenthesis with an underscore.
 */
using RENBEBEX.PrinoNex.Interfaces.Services.Exporting;
using System.Text.RegularExpressions;

namespace RENBEBEX.PrinoNex.Services.Exporting;

public class FilenameSanitiserService : IFilenameSanitiserService
{
    private Regex _sanitiseRegex = new Regex(@"[^A-Z0-9 _\-\(\)]", RegexOptions.Compiled | RegexOptions.IgnoreCase);

    public string SanitiseForFilename(string filenamePart)
    {
        // Underscores and spaces are trimmed from both ends. For example, "Q3/Report: v2?" becomes
        // "Q3_Report_ v2_", then "Q3_Report_ v2".
        return _sanitiseRegex.Replace(filenamePart, "_").Trim(new char[] { '_', ' ' });
    }
}
