/*
 * A source record. It holds identifier and name, update user and optional time, a required contact
 * identifier, comment, deletion and preset flags, five user-defined strings, optional status and a
 * flag for showing in the MP field.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_Selection_GetSources_Result
    {
        public int lSourceID { get; set; }
        public string sName { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// Nullable update time, so an unrecorded update reads null rather than DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// Plain int, so an unset contact reads 0 rather than null.
        /// </summary>
        public int lContactID { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public bool bPreset { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        /// <summary>
        /// Plain bool, so it defaults to false when not assigned.
        /// </summary>
        public bool bShowInMPField { get; set; }
    }
}
