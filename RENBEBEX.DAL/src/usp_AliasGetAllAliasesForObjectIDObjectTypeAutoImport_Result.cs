/*
 * Carries one alias row linking an object type and object ID to alias text, with an optional
 * lAutoImportID.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport_Result
	{
		public int lAliasID { get; set; }

		public int lObjectTypeID { get; set; }

		public int lObjectID { get; set; }

		public string sAlias { get; set; }

		public System.Nullable<int> lAutoImportID { get; set; }

	}
}
