/*
 * Public-field holder with a list of int ids; only this assembly or subclasses can construct it.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.JSONData
{
    public class SelectionFolder
    {
        public long ID;
        public string L;
        public string S;
        public List<int> vars;

        protected internal SelectionFolder()
        {
        }
    }
}
