/*
 * Declares building a KML string for a selection with a given decimal separator.
 */
namespace RENBEBEX.BOL.Interfaces {
    public interface IMapping {
        string KmlString(int selectionId, string numberDecimalSeparator);
    }
}
