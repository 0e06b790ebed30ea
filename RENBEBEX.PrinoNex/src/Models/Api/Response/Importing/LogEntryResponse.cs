using System;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing
{
	/// <summary>
	/// Importer Processing Service Log Entry Response
	/// </summary>
	public class LogEntryResponse
	{
		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>
		/// The status.
		/// </value>
		public ImportStatus Status { get; set; }

		/// <summary>
		/// Gets or sets the status of the parent file.
		/// </summary>
		/// <value>
		/// The parent status.
		/// </value>
		public ImportStatus? ParentStatus { get; set; }

		/// <summary>
		/// Gets or sets the import folder.
		/// </summary>
		/// <value>
		/// The import folder.
		/// </value>
		public string ImportFolder { get; set; } = string.Empty;

		/// <summary>
		/// Gets or sets the filename.
		/// </summary>
		/// <value>
		/// The filename.
		/// </value>
		public string Filename { get; set; } = string.Empty;

		/// <summary>
		/// Gets or sets the identifier of the web upload this relates to.
		/// </summary>
		/// <value>
		/// The web upload identifier.
		/// </value>
		public int? WebUploadId { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [file linked].
		/// </summary>
		/// <value>
		///   <c>true</c> if [file linked]; otherwise, <c>false</c>.
		/// </value>
		public bool FileLinked { get; set; }

		/// <summary>
		/// Gets or sets the embedded file identifier.
		/// </summary>
		/// <value>
		/// The embedded file identifier.
		/// </value>
		public int? EmbeddedFileId { get; set; }

		/// <summary>
		/// Gets or sets the added on.
		/// </summary>
		/// <value>
		/// The added on.
		/// </value>
		public DateTime AddedOn { get; set; }
	}
}
