using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.CustomForms
{
    [Table("tblCustomForm_Schedule6")]
    public class tblCustomForm_Schedule6
    {
        /// <summary>
        /// Key and identity
        /// </summary>
        [Key]
        public int lCustomFormDataTableID { get; set; }
        /// <summary>
        /// base row record
        /// </summary>
        public Guid GUID { get; set; }
        /// <summary>
        /// actual schedule6 root, components appended in this document
        /// </summary>
        [Column(TypeName = "xml")]
        [Required]
        public string XML { get; set; }
        /// <summary>
        /// update timestamp
        /// </summary>
        public DateTime dtUpdate { get; set; }
        /// <summary>
        /// Title of the action plan
        /// </summary>
        public string sTitle { get; set; }
        /// <summary>
        /// datetime of form creation
        /// </summary>
        public DateTime dtCreated { get; set; }
        /// <summary>
        /// selection ID
        /// </summary>
        public int? lSelectionID { get; set; }
        /// <summary>
        /// Computed by the database; code changes to it are not saved.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        /// <summary>
        /// Non-nullable here, unlike the byte status IDs in other tables, so a value must always be
        /// supplied.
        /// </summary>
        public int lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// if this form checked out by an individual user
        /// </summary>
        public int? lCheckoutUserID { get; set; }
        /// <summary>
        /// bespoke form information in JSON in case we don't know the DB layout
        /// </summary>
        public string sJSON { get; set; }
    }
}
