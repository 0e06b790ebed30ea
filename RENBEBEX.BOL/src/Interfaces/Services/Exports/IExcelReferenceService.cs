/*
 * Declares conversion from column and row numbers to cell references and back to a nullable column
 * index, plus extraction of column and row parts from a string.
 */
namespace RENBEBEX.BOL.Interfaces.Services.Exports;

public interface IExcelReferenceService
{
    string ToCellReference(int column);
    string ToCellReference(int column, int row);
    int? ToColumnIndex(string cellReference);
    string GetColumnValue(string value);
    string GetRowValue(string value);
}
