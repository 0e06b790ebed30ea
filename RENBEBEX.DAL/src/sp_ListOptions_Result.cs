/*
 * Holds an integer identifier together with three text forms, a default, a local and a plural,
 * each of which may be null.
 */
namespace RENBEBEX.DAL
{
    public class sp_ListOptions_Result
    {
        public int lOptionsID { get; set; }
        public string sDefault { get; set; }
        public string sLocal { get; set; }
        public string sPlural { get; set; }
    }
}
