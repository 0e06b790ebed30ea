/*
 * Identifies the database, selection, sample point and variable for a map graph.
 */
using System.Web;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class MapGraphSettingsModel
    {
        public int DatabaseId { get; set; }
        public int SelectionId { get; set; }
        public int SamplePointId { get; set; }
        public int VariableId { get; set; }
    }
}
