/*
 * Records a user checking a visit record out and back in from a device.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.MonitoringSchedules;

public class tblVisitRecord_Checkouts
{  

        [Key]
        public int lVisitRecordCheckOutID { get; set; }   

        /// <summary>
        /// The ForeignKey attribute names the navigation property, which ties lVisitRecordID to a
        /// VisitRecord key.
        /// </summary>
        [ForeignKey("tblVisitRecord")]
        public int lVisitRecordID { get; set; }
        public virtual VisitRecord tblVisitRecord { get; set; }

        public int lUserID { get; set; }

        public DateTime dtCheckout { get; set; }
        /// <summary>
        /// The check-in time is null while the record is still checked out.
        /// </summary>
        public DateTime? dtCheckin { get; set; }

        public bool bCancelled { get; set; }

        [StringLength(100)]
        public string sDevice { get; set; }

}
