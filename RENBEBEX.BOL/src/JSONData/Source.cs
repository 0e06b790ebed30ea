/*
 * Holds an id and one text field as public fields.
 */
namespace RENBEBEX.BOL.JSONData
{
    public class Source
    {
        public long ID;
        public string L;
    }
}
