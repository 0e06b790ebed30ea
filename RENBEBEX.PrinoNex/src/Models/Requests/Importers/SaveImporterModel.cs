/*
 * Pairs an Importer with a nullable reinstate flag the caller may omit.
 */
using global::BOL.ClientData;

namespace RENBEBEX.PrinoNex.Models.Requests.Importers
{
    public class SaveImporterModel
    {
        public Importer importer { get; set; }
        public bool? reinstate { get; set; }
    }
}
