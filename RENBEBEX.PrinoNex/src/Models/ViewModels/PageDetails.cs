using BOL;
using RENBEBEX.PrinoNex.AppCode;

namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    /// <summary>
    /// Class used to provide default values for various pages.
    /// </summary>
	public class PageDetails
	{
		/// <summary>
		/// Default culture, language, database and user values handed to pages.
		/// </summary>
		public string Culture { get; set; }
		public string Lang { get; set; }
		public int DatabaseID { get; set; }
		public int MP5UserID { get; set; }
	}
}
