/*
 * Describes one tree node by its id, name, type and description, together with its parent's id and
 * type and a child count.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Obligations
{
    #nullable disable
    public class sproc_WEB_ObligationTreeFetchAllNodes_Result
    {
        public int lNodeID { get; set; }
        public string sName { get; set; }
        /// <summary>
        /// The parent id is nullable, and so is NumOfChildren.
        /// </summary>
        public int? lNodeParentID { get; set; }
        public string sNodeParentType { get; set; }
        public string sNodeType { get; set; }
        public string sDescription { get; set; }
        public int? NumOfChildren { get; set; }
    }
}
