using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Importing
{
	/// <summary>
	/// Summary of file imports.
	/// </summary>
	public class ImportSummary
	{
		/// <summary>
		/// The summary title.
		/// </summary>
		public string Title { get; set; } = string.Empty;

		/// <summary>
		/// Collection of e-mails.
		/// </summary>
		public ICollection<ImportSummaryItem> Emails { get; } = new List<ImportSummaryItem>();

		/// <summary>
		/// Collection of imported data.
		/// </summary>
		public ICollection<ImportSummaryItem> Imported { get; } = new List<ImportSummaryItem>();

		/// <summary>
		/// Collection of different file statuses.
		/// </summary>
		public ICollection<ImportSummaryItem> FileStatuses { get; } = new List<ImportSummaryItem>();

		/// <summary>
		/// Collection of file age.
		/// </summary>
		public ICollection<ImportSummaryItem> FileAge { get; } = new List<ImportSummaryItem>();
	}
}
