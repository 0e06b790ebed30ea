/*
 * Maps the tblLinkGroupToSuite table, where each row has its own key and pairs an optional group
 * ID with an optional suite ID.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblLinkGroupToSuite")]
    public partial class tblLinkGroupToSuite
    {
        [Key]
        public int lEntryId { get; set; }

        public int? lGroupID { get; set; }

        public int? lSuiteID { get; set; }
    }
}
