/*
 * Entity for table tblContact: a contact's name, postal fields, email, phones and comment as
 * optional strings capped by StringLength, plus deleted, update and status fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using static System.Collections.Specialized.BitVector32;

namespace RENBEBEX.DAL.Gateway
{
    [Table("tblContact")]
    public class tblContact
    {
        [Key]
        public int lContactID { get; set; }

        [StringLength(500)]
        public string? sContact { get; set; }

        [StringLength(100)]
        public string? sAddress { get; set; }

        [StringLength(50)]
        public string? sTown { get; set; }

        [StringLength(50)]
        public string? sCounty { get; set; }

        [StringLength(50)]
        public string? sCountry { get; set; }

        [StringLength(20)]
        public string? sPostCode { get; set; }

        [StringLength(500)]
        public string? sEmail { get; set; }

        [StringLength(100)]
        public string? sPhone { get; set; }

        [StringLength(50)]
        public string? sMobile { get; set; }

        [StringLength(1000)]
        public string? sComment { get; set; }

        /// <summary>
        /// Stored as an int, so code reading it must compare numbers rather than treat it as a
        /// bool.
        /// </summary>
        public int bDeleted { get; set; }

        /// <summary>
        /// Both update fields are nullable, so a contact row may carry neither.
        /// </summary>
        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        /// <summary>
        /// Non-nullable byte, so a new contact holds 0 unless set, and values run 0–255.
        /// </summary>
        public byte lStatusID { get; set; }


    }
}
