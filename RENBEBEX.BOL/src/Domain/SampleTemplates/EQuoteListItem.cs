/*
 * List row for an imported file: ids, upload time, optional applied time, updating user, import
 * status, and code, number and project text. Filename and UpdateUser start empty, while the other
 * strings start null.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.SampleTemplates;

namespace RENBEBEX.BOL.Domain.SampleTemplates
{
	public class EQuoteListItem
	{
		public int FileId { get; set; }

		public string Filename { get; set; } = string.Empty;

		public int Id { get; set; }

		public DateTime UploadedOn { get; set; }

		public DateTime? AppliedOn { get; set; }

		public int UpdateUserID { get; set; }

		public string UpdateUser { get; set; } = string.Empty;

		public DateTime UpdatedOn { get; set; }

		public EQuoteStatus ImportStatus { get; set; }

		public string Code { get; set; }
        
        public string Number { get; set; }
  
        public string Project { get; set; }
    }
}
