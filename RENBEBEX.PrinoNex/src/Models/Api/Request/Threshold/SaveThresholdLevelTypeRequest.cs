/*
 * Name, category and comments for a new threshold level type.
 */
using System.Web;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold
{
    public class SaveThresholdLevelTypeRequest
    {
        public string Name { get; set; }
        public int Category { get; set; }
        public string Comments { get; set; }
    }
}
