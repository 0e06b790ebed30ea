/*
 * A selection reduced to its long ID and its name.
 */
namespace RENBEBEX.BOL.ClientData.Selections
{
    public class Selection
    {
        public long ID { get; set; }
        public string sName { get; set; }
    }
}
