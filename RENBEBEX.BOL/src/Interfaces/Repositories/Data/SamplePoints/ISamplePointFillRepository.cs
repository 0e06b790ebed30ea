using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
    /// <summary>
    /// Fills for a sample point are stored as log items, the same type used for lithologies. Only
    /// add and remove-all are offered, so an edit means clearing the point's fills and adding every
    /// entry again.
    /// </summary>
    public interface ISamplePointFillRepository
    {
        /// <summary>
        /// Adds a fill to a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="fill"> Fill. </param>
        Task AddForAsync(int samplePointId, SamplePointLogItem fill);

        /// <summary>
        /// Returns the list of fills associated with a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <returns> List of fills. </returns>
        Task<IEnumerable<SamplePointLogItem>> GetForAsync(int samplePointId);
        
        /// <summary>
        /// Removes all fills from a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        Task RemoveAllForAsync(int samplePointId);
    }
}
