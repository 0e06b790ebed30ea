/*
 * Describes one spreadsheet cell. StyleKey turns the styling flags into a string, so cells with
 * equal colour, bold and underscore settings share a key.
 */
using RENBEBEX.BOL.Domain.Enums.Exports;

namespace RENBEBEX.BOL.Domain.Exports
{
    public class ExcelCell
    {
        public CellValueType CellType { get; set; }
        public object Value { get; set; }
        public CellFillType Fill { get; set; }
        public string BackgroundColour { get; set; }
        public bool IsBold { get; set; }
        public bool HasUnderscore { get; set; }
        public bool AllowEditing { get; set; }

        public string StyleKey
        {
            get
            {
                // Example: colour "FF0000" with bold and no underscore gives "FF0000:BOLD:", and a
                // cell with no styling gives empty. Fill and AllowEditing are not part of the key.
                string key = string.Empty;

                if(!string.IsNullOrEmpty(BackgroundColour))
                {
                    key += BackgroundColour + ":";
                }

                if(IsBold)
                {
                    key += "BOLD:";
                }

                if(HasUnderscore)
                {
                    key += "UNDERSCORE:";
                }

                return key;
            }
        }
    }
}
