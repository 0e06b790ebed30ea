/*
 * Holds only a source's name and ID, with the name declared first.
 */
namespace RENBEBEX.DAL
{
    public class sp_ListSourceNotInFamily_Result
    {
        public string sName { get; set; } // sName
        public int lSourceID { get; set; } // lSourceID
    }
}
