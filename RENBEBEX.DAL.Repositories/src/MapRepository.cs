/*
 * Fetches a selection's KML text from a stored procedure, using the long-running context adapted
 * to the base class's DataDBContext; a missing row or an empty string comes back as null.
 */
using RENBEBEX.BOL.Domain.Mapping.BreachKML;
using RENBEBEX.BOL.Domain.Mapping.KML;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.DAL.SprocResults;

namespace RENBEBEX.DAL.Repositories
{
    public class MapRepository : BaseRepository, IMapRepository
    {
        public MapRepository(Lazy<DataDBContextLongRunning> context)
            : base(new Lazy<DataDBContext>(() => { return context.Value; }))
        {

        }

        public string KmlString(int selectionId)
        {

            var result = base.Context.usp_Selection_CreateKML(selectionId, base.CurrentCultureName).FirstOrDefault();

            if (string.IsNullOrEmpty(result?.KML_String)) { return null; }

            return result.KML_String;


        }

    }
}
