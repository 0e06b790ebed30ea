/*
 * Holds one row of a delete check for a selection: a priority byte, a type, the object's name and
 * id, and two flags.
 */
namespace RENBEBEX.BOL.Domain.Selections
{
    public class SelectionDeleteCheckResult
    {
        public byte lPriority { get; set; }
        public string sType { get; set; }
        public string sObjectName { get; set; }
        public int lObjectID { get; set; }
        public bool bAssociation { get; set; }
        public bool bNameBlank { get; set; }
    }
}
