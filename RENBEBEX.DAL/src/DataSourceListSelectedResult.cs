/*
 * Plain record holding a source id, a name, a comment and an optional update time, with no logic.
 */
using System;

namespace RENBEBEX.DAL
{
    public class DataSourceListSelectedResult
    {
        public int lSourceID { get; set; }
        public string sName { get; set; }
        public DateTime? dtUpdate { get; set; }
        public string sComment { get; set; }
    }
}
