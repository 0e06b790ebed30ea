/*
 * Returns KML text for a selection as one string.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IMapRepository
    {
        string KmlString(int selectionId);
    }
}
