/*
 * Maps tblEmbeddedFile: stored file bytes with an MD5 text value, file name, update info and an
 * optional import ID, plus its related tblEmail_Attachment rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	[Table("tblEmbeddedFile")]
	public partial class tblEmbeddedFile
	{
		/// <summary>
		/// Starts the collection empty so a new object can have items added without a null check.
		/// </summary>
		public tblEmbeddedFile()
		{
			this.tblEmail_Attachment = new HashSet<tblEmail_Attachment>();
		}

		[Key]
		public int lEmbeddedFileID { get; set; }

		public int? lUpdateUserID { get; set; }

		public DateTime? dtUpdate { get; set; }

		public byte[]? oFile { get; set; }

		[StringLength(50)]
		public string? sMD5 { get; set; }

		[StringLength(400)]
		public string? sFileName { get; set; }

		public int? lAutoImportID { get; set; }

		public virtual ICollection<tblEmail_Attachment> tblEmail_Attachment { get; set; }
	}
}
