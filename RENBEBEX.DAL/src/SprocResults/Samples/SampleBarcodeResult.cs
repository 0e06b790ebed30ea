/*
 * Links a barcode string to a sample; sBarcode starts as an empty string, never null by default.
 */
namespace RENBEBEX.DAL.SprocResults.Samples;
public class SampleBarcodeResult
{
  public int lSample_BarcodeId
  {
    get;
    set;
  }
  public int lSampleId
  {
    get;
    set;
  }
  public string sBarcode
  {
    get;
    set;
  } = string.Empty;
}
