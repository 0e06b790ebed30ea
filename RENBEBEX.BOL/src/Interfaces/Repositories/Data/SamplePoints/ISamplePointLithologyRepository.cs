using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
    /// <summary>
    /// Lithologies for a sample point are stored as log items, the same type used for fills. With
    /// only add and remove-all available, changing one entry means removing them all and re-adding
    /// the full list.
    /// </summary>
    public interface ISamplePointLithologyRepository
    {
        /// <summary>
        /// Adds a lithology to a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="lithology"> Lithology. </param>
        Task AddForAsync(int samplePointId, SamplePointLogItem lithology);

        /// <summary>
        /// Returns the list of lithologies associated with a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <returns> List of lithologies. </returns>
        Task<IEnumerable<SamplePointLogItem>> GetForAsync(int samplePointId);

        /// <summary>
        /// Removes all lithologies from a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        Task RemoveAllForAsync(int samplePointId);
    }
}
