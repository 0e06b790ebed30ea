using RENBEBEX.BOL.Domain.Calculations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to sample point calculations.
    /// </summary>
    public interface ISamplePointCalculationRepository
    {
        /// <summary>
        /// Returns the list of calculation names and identifiers associated with a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <returns> List of calculation names and identifiers. </returns>
        Task<IEnumerable<CalculationListItem>> GetForAsync(int samplePointId);

        /// <summary>
        /// Removes all calculations from a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        Task RemoveForAsync(int samplePointId);

        /// <summary>
        /// Adds a calculation to a sample point.
        /// </summary>
        /// <param name="samplePointId"> Sample point identifier. </param>
        /// <param name="calculationId"> Calculation identifier. </param>
        /// <param name="calculationTypeId"> Calculation type identifier. </param>
        Task AddForAsync(int samplePointId, int calculationId, int calculationTypeId);
    }
}
