/*
 * Maps tblMicroVisit rows, each tied by a non-nullable lVisitRecordID to a visit record, with
 * optional contact, assignment date, source, and expected and found counts.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblMicroVisit")]
    public partial class tblMicroVisit
    {
        [Key]
        public int lMicroVisitID { get; set; }

        public int lVisitRecordID { get; set; }

        public int? lContactID { get; set; }

        public DateTime? dtAssigned { get; set; }

        public int? lSourceID { get; set; }

        public int? lExpected { get; set; }

        public int? lFound { get; set; }
    }
}
