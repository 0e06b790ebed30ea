/*
 * Maps one row tying a visit record to a contact with a send type; every column except the key is
 * nullable, so a row can be partly empty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class tblVisitRecord_StatusReportEmailAddress
    {
        public Nullable<int> lVisitRecordID { get; set; }
        public Nullable<int> lSendType { get; set; }
        [Key]
        public int lVisitRecord_StatusReportEmailAddressID { get; set; }
        public Nullable<int> lContactID { get; set; }
    }
}
