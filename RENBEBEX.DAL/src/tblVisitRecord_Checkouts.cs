using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	// tblVisitRecord_Checkouts
	public class tblVisitRecord_Checkouts
	{
		[Key]
		public int lVisitRecordCheckOutID { get; set; } // lVisitRecordCheckOutID (Primary key)
		
		/// <summary>
		/// Names the tblVisitRecord navigation below, so the two must keep matching names.
		/// </summary>
		[ForeignKey("tblVisitRecord")]
		public int lVisitRecordID { get; set; } // lVisitRecordID
		public int lUserID { get; set; } // lUserID
		public DateTime dtCheckout { get; set; } // dtCheckout
		/// <summary>
		/// Stays null while the record is still checked out.
		/// </summary>
		public DateTime? dtCheckin { get; set; } // dtCheckin
		public bool bCancelled { get; set; } // bCancelled
		[StringLength(100)]
		public string? sDevice { get; set; } // sDevice (length: 100)

		// Foreign keys

		/// <summary>
		/// Parent tblVisitRecord pointed by [tblVisitRecord_Checkouts].([lVisitRecordID]) (FK_tblVisitRecord_Checkouts_tblVisitRecord)
		/// </summary>
		public virtual Entities.MonitoringSchedules.VisitRecord? tblVisitRecord { get; set; } // FK_tblVisitRecord_Checkouts_tblVisitRecord
	}

}
