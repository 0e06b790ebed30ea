namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to sample point - threshold mappings.
    /// </summary>
    public interface ISamplePointThresholdRepository
    {
        /// <summary>
        /// Adds a threshold to a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="thresholdId"> Threshold identifier. </param>
        Task AddAsync(int samplePointId, int thresholdId);

        /// <summary>
        /// Returns the list of threshold names and identifiers associated with a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <returns> List of threshold names and identifiers. </returns>
        Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int samplePointId);

        /// <summary>
        /// Removes a threshold from a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="thresholdId"> Threshold identifier. </param>
        Task RemoveAsync(int samplePointId, int thresholdId);
    }
}
