/*
 * Describes one threshold breach: threshold and level names, text, date, optional importance,
 * level type and threshold id.
 */
namespace RENBEBEX.BOL.Domain.Data
{
    public class BreachedData
    {
        public long Id { get; set; }
        public string ThresholdLevelName { get; set; }
        public string Text { get; set; }
        public DateTime Date { get; set; }
        public int? Importance { get; set; }
        public string ThresholdName { get; set; }
        public string LevelType { get; set; }
        public int ThresholdId { get; set; }
    }
}
