/*
 * Public-field data holder whose protected internal constructor lets only this assembly or
 * subclasses create it.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.JSONData
{
    public class Group
    {
        public long ID;
        public string L;
        public string S;
        public long site;
        public List<int> sp;

        protected internal Group()
        {
        }
    }
}
