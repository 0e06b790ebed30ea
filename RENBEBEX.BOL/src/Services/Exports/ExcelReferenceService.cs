using System.Linq;
using System.Text.RegularExpressions;
using RENBEBEX.BOL.Interfaces.Services.Exports;

namespace RENBEBEX.BOL.Services.Exports;

/// <summary>
/// Used for excel generation to convert numeric column indexes into
/// appropriate letters for excel cell referencing.
/// </summary>
public class ExcelReferenceService : IExcelReferenceService
{
    /// <summary>
    /// 26 one-letter columns, 676 two-letter columns, and so 702 columns in total before three
    /// letters are needed.
    /// </summary>
    private const int _lettersInAlphabet = 26;
    private const int _numberOf2DigitCombinations = _lettersInAlphabet*_lettersInAlphabet;
    private const int _threeDigitLowerBound = _lettersInAlphabet + _numberOf2DigitCombinations;
    private const int _twoDigitLowerBound = _lettersInAlphabet * 1; // indicates excel will use 2 columns to reference

    /// <summary>
    /// Convert column to letter index reference
    /// </summary>
    /// <param name="column">Column index</param>
    /// <returns>Index reference for column</returns>
    public string ToCellReference(int column)
    {
        int col = column;

        string result;

        // Above 702 three letters are used. For example, 703 leaves col = 1 after the subtraction,
        // giving "AAA".
        if (col > _threeDigitLowerBound)
        {
            col -= _threeDigitLowerBound;

            int hundreds = 0;
            while (col > _numberOf2DigitCombinations)
            {
                hundreds++;
                col -= _numberOf2DigitCombinations;
            }

            int tens = 0;
            while (col > _lettersInAlphabet)
            {
                tens++;
                col -= _lettersInAlphabet;
            }

            result = char.ConvertFromUtf32(65 + hundreds); // convert 0-25 to A-Z
            result += char.ConvertFromUtf32(65 + tens);
            result += char.ConvertFromUtf32(65 + col - 1);
        }
        else if (col > _lettersInAlphabet)
        {
            // For example, 52 leaves col = 26 and tens = 0, giving "AZ".
            col -= _lettersInAlphabet;
            int tens = 0;
            while (col > _lettersInAlphabet)
            {
                tens++;
                col -= _lettersInAlphabet;
            }

            result = char.ConvertFromUtf32(65 + tens);
            result += char.ConvertFromUtf32(65 + col - 1);
        }
        else
        {
            // 1 to 26 map directly to "A" to "Z".
            result = char.ConvertFromUtf32(65 + col - 1);
        }

        return result;
    }

    /// <summary>
    /// Converts index and row to excel cell index.
    /// </summary>
    /// <param name="column"></param>
    /// <param name="row"></param>
    /// <returns></returns>
    public string ToCellReference(int column, int row)
    {
        return $"{ToCellReference(column)}{row}";
    }

    /// <summary>
    /// Convert cell reference to column index.
    /// </summary>
    /// <param name="cellReference"></param>
    /// <returns></returns>
    public int? ToColumnIndex(string cellReference)
    {
        int? num = null;
        // The capture group keeps each letter as its own element. Empty entries between the
        // letters are removed on the next line.
        string[] letters = Regex.Split(GetColumnValue(cellReference), "([A-Z])");
        letters = letters.Where(s => !string.IsNullOrEmpty(s)).ToArray();
        int multiplier = 1;
        for (int i = 0; i < letters.Length; i++)
        {
            int n = letters[letters.Length - i - 1][0] - 'A';
            if (i > 0)
            {
                n = (n + 1) * multiplier;
            }
            num = num.GetValueOrDefault() + n;

            multiplier *= _lettersInAlphabet;
        }
        
        return num;
    }

    /// <summary>
    /// Get column letter value from cell reference.
    /// </summary>
    /// <param name="value">Excel cell reference</param>
    /// <returns>Column part of value</returns>
    public string GetColumnValue(string value)
    {
        // Returns the first run of uppercase letters, or an empty string if there is none.
        return Regex.Match(value, "[A-Z]+").Value;
    }

    /// <summary>
    /// Get row number of cell
    /// </summary>
    /// <param name="value">Excel cell reference</param>
    /// <returns>Rows part of value</returns>
    public string GetRowValue(string value)
    {
        return Regex.Match(value, "[0-9]+").Value;
    }
}
