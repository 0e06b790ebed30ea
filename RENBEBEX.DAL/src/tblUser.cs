/*
 * Entity for the tblUser table, keyed by lUserID. It holds start-up, view and selection settings,
 * an optional last login, an optional link to a contact, and the user's action-plan tasks. Flags
 * such as bDeleted and bSortAlpha are stored as ints, not bools. The data-annotation attributes
 * set the key, the required fields and the maximum string lengths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL
{
    [Table("tblUser")]
    public class tblUser
    {
        /// <summary>
        /// Starts ActionPlanTasks as an empty set, so tasks can be added to a new user without a
        /// null check.
        /// </summary>
        public tblUser()
        {
            ActionPlanTasks = new HashSet<tblActionPlanTask>();
        }

        [Key]
        public int lUserID { get; set; }

        [StringLength(250)]
        public string? sName { get; set; }

        public int? bDoubleClickEntry { get; set; }

        public int lCurrentSelectionID { get; set; }

        public int lDefaultQuickView { get; set; }

        /// <summary>
        /// With the null! initialiser, a new instance holds null here until it is set, and the
        /// Required attribute makes validation reject that null.
        /// </summary>
        [Required]
        [StringLength(250)]
        public string sStartUpItem { get; set; } = null!;

        public int bDeleted { get; set; }

        [StringLength(250)]
        public string? sStartUpTitle { get; set; }

        public int bSortAlpha { get; set; }

        public int? lUserLevelID { get; set; }

        public int? lDefaultSourceID { get; set; }

        public int? lExplorerView { get; set; }

        public DateTime? LastLogin { get; set; }

        public int? lContactID { get; set; }

        /// <summary>
        /// Optional navigation to the related contact. It may be null even when lContactID is set,
        /// unless it has been loaded.
        /// </summary>
        public tblContact? Contact { get; set; }

        public int? lTempSelectionID { get; set; }

        public int? lCurrentWebSelectionID { get; set; }

        /// <summary>
        /// Declared virtual so a mapper can supply a proxy for the collection. It is never null on
        /// a new instance because the constructor fills it.
        /// </summary>
        public virtual ICollection<tblActionPlanTask> ActionPlanTasks { get; set; }
    }
}
