using System.Globalization;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;

namespace RENBEBEX.BOL.Services.Infrastructure
{
    /// <summary>
    /// Gives the number stored beside a reading's text. A leading "&lt;" or "&gt;" is the reading's
    /// tag and is not part of the number, so "&lt;0.5" gives 0.5. The on/off, true/false and yes/no
    /// types store their words as 1 and 0 (the words the data entry writes for 1 and 0). Any other
    /// text is parsed in the given culture; text that is no number gives null.
    /// </summary>
    public class StringToNumericConverter : IStringToNumericConverter
    {
        private const NumberStyles Style = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
                                           | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint
                                           | NumberStyles.AllowThousands | NumberStyles.AllowExponent;

        public double? ConvertToDouble(VariableType variableType, string value, CultureInfo culture)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            var text = value.Trim();
            if (text[0] == '<' || text[0] == '>')
            {
                text = text.Substring(1);
            }

            switch (variableType)
            {
                case VariableType.CheckOnOff:
                case VariableType.ChangeOnOff:
                    if (IsWord(text, "On")) return 1;
                    if (IsWord(text, "Off")) return 0;
                    break;
                case VariableType.CheckTrueFalse:
                case VariableType.ChangeTrueFalse:
                    if (IsWord(text, "True")) return 1;
                    if (IsWord(text, "False")) return 0;
                    break;
                case VariableType.CheckYesNo:
                case VariableType.ChangeYesNo:
                    if (IsWord(text, "Yes")) return 1;
                    if (IsWord(text, "No")) return 0;
                    break;
            }

            return double.TryParse(text, Style, culture ?? CultureInfo.CurrentCulture, out var number) ? number : null;
        }

        private static bool IsWord(string text, string word)
        {
            return string.Equals(text, word, StringComparison.OrdinalIgnoreCase);
        }
    }
}
