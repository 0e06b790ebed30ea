/*
 * Pairs a barcode row id and sample id with a barcode string that starts empty rather than null.
 */
namespace RENBEBEX.DAL.Results.Samples
{
    public class SampleBarcodeResult
    {
        public int lSample_BarcodeId { get; set; }
        public int lSampleId { get; set; }
        public string sBarcode { get; set; } = string.Empty;
    }
}
