/*
 * Fields for updating a threshold level type, with an ApplyToExisting flag.
 */
using System.Web;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold
{
    public class UpdateThresholdLevelTypeRequest
    {
        public string Name { get; set; }
        public string Comments { get; set; }
        public int Category { get; set; }
        public bool ApplyToExisting { get; set; }
    }
}
