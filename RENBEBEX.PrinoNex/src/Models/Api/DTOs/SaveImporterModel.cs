/*
 * Importer to save, plus an optional reinstate flag that stays null when not given.
 */
using BOL.ClientData;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class SaveImporterModel
    {
        public Importer importer { get; set; }
        public bool? reinstate { get; set; }
    }
}
