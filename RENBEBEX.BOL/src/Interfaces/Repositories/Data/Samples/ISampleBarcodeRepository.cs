/*
 * Lists, removes and adds sample barcodes; reads go by sample id, while adds go by sample
 * reference and a barcode string.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Samples;

public interface ISampleBarcodeRepository
{
    Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int sampleId);

    Task RemoveAsync(int sampleBarcodeId);

    Task AddAsync(string sampleReference, string barcode);
}
