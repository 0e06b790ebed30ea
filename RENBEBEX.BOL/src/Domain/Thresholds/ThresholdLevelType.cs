/*
 * Level type record with a name, a comment and a category id.
 */
namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdLevelType
    {
        public int Id { get; set; }

        public string Comment { get; set; }

        public string Name { get; set; }

        public int CategoryId { get; set; }
    }
}
