/*
 * Carries one document row: description, file name, corner coordinates, author, picture bytes,
 * category, embedded file link and an sMD5 string. The top-left and bottom-right X and Y values,
 * plus a single dZ, are all nullable, so a document may have no placement or only part of one.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_Document_Load_Result
	{
		public int lDocumentId { get; set; }

		public string sDescription { get; set; }

		public string sFileName { get; set; }

		public System.Nullable<double> dX_TL { get; set; }

		public System.Nullable<double> dY_TL { get; set; }

		public System.Nullable<double> dZ { get; set; }

		public System.Nullable<double> dX_BR { get; set; }

		public System.Nullable<double> dY_BR { get; set; }

		public string sAuthor { get; set; }

		public System.Nullable<System.DateTime> dtDate { get; set; }

		public bool bDeleted { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public System.Nullable<int> lUpdateUserID { get; set; }

		public byte[] iPicture { get; set; }

		public string sFileDisplay { get; set; }

		public System.Nullable<int> CategoryId { get; set; }

		public System.Nullable<byte> lStatusID { get; set; }

		public System.Nullable<int> lEmbeddedFileID { get; set; }

		public string sUpdateUser { get; set; }

		public string sMD5 { get; set; }

	}
}
