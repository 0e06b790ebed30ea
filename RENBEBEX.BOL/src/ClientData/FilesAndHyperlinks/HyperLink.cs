/*
 * Plain settable record holding a long ID with a name and comment; the empty constructor sets
 * nothing.
 */
namespace RENBEBEX.BOL.ClientData.FilesAndHyperlinks
{
    public class HyperLink
    {
        public long ID { get; set; }
        public string sName { get; set; }
        public string sComment { get; set; }
        public HyperLink()
        {

        }

    }
}
