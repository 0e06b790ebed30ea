/*
 * Ties an sObjectType string and an int object id to an sLongName string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MeasureLabExportResult
    {
        public string sObjectType { get; set; }
        public int lObjectId { get; set; }
        public string sLongName { get; set; }
    }
}
