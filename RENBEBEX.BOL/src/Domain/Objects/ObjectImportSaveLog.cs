namespace RENBEBEX.BOL.Domain.Objects
{
	/// <summary>
	/// Object import log.
	/// </summary>
	public class ObjectImportSaveLog
	{
		/// <summary>
		/// Set together with Log, which holds the save output.
		/// </summary>
		public bool Success { get; set; }
		public string Log { get; set; }
	}
}
