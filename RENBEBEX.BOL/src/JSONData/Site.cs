/*
 * Public-field holder whose constructor only this assembly or subclasses can call.
 */
namespace RENBEBEX.BOL.JSONData
{
    public class Site
    {
        public long ID;
        public string L;
        public string S;

        protected internal Site()
        {
        }
    }
}
