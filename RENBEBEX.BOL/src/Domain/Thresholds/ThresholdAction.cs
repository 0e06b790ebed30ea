/*
 * Named action record with action and comment text. Name starts empty.
 */
namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdAction
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public string Action { get; set; }

        public string Comment { get; set; }
    }
}
