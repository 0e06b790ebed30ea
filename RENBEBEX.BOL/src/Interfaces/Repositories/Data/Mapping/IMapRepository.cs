/*
 * Declares one synchronous call that builds a KML string for a selection id.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping
{
    public interface IMapRepository
    {
        string KmlString(int selectionId);
    }
}
