namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to sample point calculation groups.
    /// </summary>
    public interface ISamplePointCalculationGroupRepository
    {
        /// <summary>
        /// Adds a calculation group to a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="calculationGroupId"> Calculation group identifier. </param>
        Task AddAsync(int samplePointId, int calculationGroupId);

        /// <summary>
        /// Returns the list of calculation group names and identifiers associated with a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <returns> List of calculation group names and identifiers. </returns>
        Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int samplePointId);

        /// <summary>
        /// Removes a calculation group from a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="calculationGroupId"> Calculation group identifier. </param>
        Task RemoveAsync(int samplePointId, int calculationGroupId);
    }
}
