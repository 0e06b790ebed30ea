/*
 * A sample type as public fields: ID, name, description and a rule ID.
 */
namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    public class SampleType
    {
        public int ID;
        public string sName;
        public string sDescription;
        public int ruleid;
    }
}
