using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.SamplePoints;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.LabReferences
{
	/// <summary>
	/// Lab reference
	/// </summary>
	public class LabReference
	{
		/// <summary>
		/// The database id for the object.
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// Sample point
		/// </summary>
		public int? SamplePointId { get; set; }

		/// <summary>
		/// Sample type
		/// </summary>
		public int? SampleTypeId { get; set; }

		/// <summary>
		/// Data source
		/// </summary>
		public int? DataSourceId { get; set; }

		/// <summary>
		/// Sampling template
		/// </summary>
		public int? SampleTemplateId { get; set; }

		/// <summary>
		/// Indicates if the lab reference has been analysed.
		/// </summary>
		public bool IsAnalysed { get; set; }

		/// <summary>
		/// Analysis date.
		/// </summary>
		public global::System.DateTime? AnalysisDate { get; set; }

		/// <summary>
		/// Received date.
		/// </summary>
		public global::System.DateTime? ReceivedDate { get; set; }

		/// <summary>
		/// Indicates if the lab reference has been reported.
		/// </summary>
		public bool IsReported { get; set; }

		/// <summary>
		/// Lab reference
		/// </summary>
		public required string LabRef { get; set; }

		/// <summary>
		/// Comment
		/// </summary>
		public string Comment { get; set; } = string.Empty;

		/// <summary>
		/// Test Method
		/// </summary>
		public string TestMethod { get; set; } = string.Empty;
	
		/// <summary>
		/// Matrix
		/// </summary>
		public string Matrix { get; set; } = string.Empty;
		
		/// <summary>
		/// Date of the last update.
		/// </summary>
		public global::System.DateTime? UpdateDate { get; set; }

		/// <summary>
		/// User id of the last update user.
		/// </summary>
		public int? UpdateUserId { get; set; }

		/// <summary>
		/// Username of the last update user.
		/// </summary>
		public string UpdateUsername { get; set; }

		/// <summary>
		/// Collection of all embedded user defined values.
		/// </summary>
		public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);

		/// <summary>
		/// Collection of all embedded documents.
		/// </summary>
		public ICollection<Document> Documents { get; } = new List<Document>();
	}
}
