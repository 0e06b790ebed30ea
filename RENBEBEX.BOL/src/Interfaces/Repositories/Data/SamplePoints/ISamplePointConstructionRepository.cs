using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
    /// <summary>
    /// Constructions for a sample point are kept as a per-point list. There is an add and a
    /// remove-all but no single update or remove, so an edit is done by removing all entries and
    /// then adding each one back.
    /// </summary>
    public interface ISamplePointConstructionRepository
    {
        /// <summary>
        /// Adds a construction to a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="construction"> Construction. </param>
        Task AddForAsync(int samplePointId, Construction construction);

        /// <summary>
        /// Returns the list of constructions associated with a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <returns> List of constructions. </returns>
        Task<IEnumerable<Construction>> GetAsync(int samplePointId);

        /// <summary>
        /// Removes all constructions from a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        Task RemoveAllForAsync(int samplePointId);
    }
}
