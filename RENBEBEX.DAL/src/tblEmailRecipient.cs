/*
 * Maps tblEmailRecipient: a contact tied to an email by lEmailID, with attempt count, status, last
 * attempt time, flags and a message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	[Table("tblEmailRecipient")]
	public partial class tblEmailRecipient
	{
		[Key]
		public int lEmailRecipientID { get; set; }

		public int lEmailID { get; set; }

		public int lContactID { get; set; }

		/// <summary>
		/// A byte, so the count runs from 0 to 255; adding one to 255 wraps to 0 unless checked
		/// arithmetic is on.
		/// </summary>
		public byte yAttempt { get; set; }

		public byte yStatus { get; set; }

		public DateTime? dtLastAttempt { get; set; }

		public bool bCCAllEmails { get; set; }

		public string? sMessage { get; set; }

		public bool bSMS { get; set; }
	}
}
