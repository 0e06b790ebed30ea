/*
 * Carries an action string and a comment for one threshold id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold
{
    public class ThresholdActionRequest
    {
        public string Action { get; set; }
        public string Comment { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Starts as an empty string, so it is not null unless it is set to null.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public bool ApplyToColumn { get; set; }
    }
}
