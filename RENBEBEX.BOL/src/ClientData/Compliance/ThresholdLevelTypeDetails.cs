/*
 * Plain settable record giving a threshold level type its ID, name, comments and category ID.
 */
namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdLevelTypeDetails
    {
        public int ID { get; set; }
        public string Comments { get; set; }
        public string Name { get; set; }
        public int CategoryID { get; set; }
    }
}
