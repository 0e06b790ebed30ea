/*
 * Public-field holder tied to a site id; only this assembly or subclasses can construct it.
 */
namespace RENBEBEX.BOL.JSONData
{
    public class SamplePoint
    {
        public long ID;
        public string L;
        public string S;
        public long site;

        protected internal SamplePoint()
        {
        }
    }
}
