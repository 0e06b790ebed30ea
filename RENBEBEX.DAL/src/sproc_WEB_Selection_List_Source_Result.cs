/*
 * A source record led by a display name string. It holds the source identifier and text, deletion
 * flag, optional update time, update user and five user-defined strings.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_WEB_Selection_List_Source_Result
    {
        /// <summary>
        /// DisplayName is a separate string from sSource; nothing here derives one from the other.
        /// </summary>
        public string DisplayName { get; set; }
        public int lSourceID { get; set; }
        public string sSource { get; set; }
        public bool bDeleted { get; set; }
        /// <summary>
        /// Nullable, so a source never updated reads null, whereas lUpdateUserID is a plain int
        /// that defaults to 0.
        /// </summary>
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
    }
}
