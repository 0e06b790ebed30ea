/*
 * Holds a name, key, deleted flag, status id, object type id and id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class usp_Search_NamesOnly_Result
    {
        public string sName { get; set; }
        public string sKey { get; set; }
        /// <summary>
        /// bDeleted is a nullable bool here, unlike the plain bool in sp_CheckForName_Result.
        /// </summary>
        public bool? bDeleted { get; set; }
        public int lStatusID { get; set; }
        public int lObjectTypeId { get; set; }
        public int lId { get; set; }
    }
}
