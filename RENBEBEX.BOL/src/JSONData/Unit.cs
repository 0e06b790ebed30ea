/*
 * Two public fields: a long id and one text value.
 */
namespace RENBEBEX.BOL.JSONData
{
    public class Unit
    {
        public long ID;
        public string L;
    }
}
