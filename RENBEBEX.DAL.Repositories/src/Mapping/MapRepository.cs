/*
 * Builds KML text for a selection through a stored procedure. It runs on the long-running context,
 * wrapped in the Lazy<DataDBContext> that BaseRepository takes.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;

namespace RENBEBEX.DAL.Repositories.Mapping
{
    public class MapRepository : BaseRepository, IMapRepository
    {
        public MapRepository(Lazy<DataDBContextLongRunning> context) : base(new Lazy<DataDBContext>(() => context.Value))
        {
        }

        public string KmlString(int selectionId)
        {
            var kmlString = Context.usp_Selection_CreateKML(selectionId, CurrentCultureName).FirstOrDefault()?.KML_String;

            // When there is no row or the KML string is empty, the result is null.
            if (string.IsNullOrEmpty(kmlString))
            {
                return null;
            }
            else
            {
                return kmlString;
            }
        }
    }
}
