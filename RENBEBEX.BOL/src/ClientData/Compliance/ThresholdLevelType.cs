/*
 * Holds one threshold level type: an ID, a name, an optional importance value and a comment.
 */
namespace RENBEBEX.BOL.ClientData.Compliance
{
	public class ThresholdLevelType
    {
        public long ID { get; set; }
        public string sName { get; set; }
        public long? lImportance { get; set; }
        public string sComment { get; set; }
    }
}
