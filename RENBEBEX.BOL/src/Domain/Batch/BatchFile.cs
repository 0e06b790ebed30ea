/*
 * Pairs a file's name and raw bytes with the long id of the batch it belongs to.
 */
using RENBEBEX.BOL.Domain.Batches;
namespace RENBEBEX.BOL.Domain.Batch
{
    public class BatchFile
    {
        public string FileName { get; set; }
        public byte[] File { get; set; }
        public long BatchId { get; set; }
    }
}
