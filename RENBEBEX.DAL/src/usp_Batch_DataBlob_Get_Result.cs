/*
 * Carries a batch ID with its file name and the whole file as a byte array.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_Batch_DataBlob_Get_Result
	{
		public int lBatchID { get; set; }

		public byte[] BinaryFile { get; set; }

		public string sFileName { get; set; }

	}
}
