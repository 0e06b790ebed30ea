/*
 * Maps rows holding a nullable graph bin count with update fields, keyed by ID and bDeleted
 * together.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class ztbl_STD_GraphX
    {
        [Key]
        [Column(Order = 0)]
        public int ID { get; set; }

        public int? lGraphXbins { get; set; }

        public int? lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        /// <summary>
        /// As the second key column, bDeleted lets one ID exist once as deleted and once as not.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public bool bDeleted { get; set; }
    }
}
