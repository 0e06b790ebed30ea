using RENBEBEX.BOL.Domain.SampleTemplates;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates
{
    /// <summary>
    /// Containers belonging to a sample template, all keyed by the template identifier. Unlike the
    /// sample point lists, this offers single-item add, remove and update, so one container can be
    /// edited without rewriting the rest of the template's containers.
    /// </summary>
    public interface ISampleTemplateContainerRepository
    {
        /// <summary>
        /// Adds a container to a sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> Sample template identifier. </param>
        /// <param name="container"> Container. </param>
        Task AddAsync(int sampleTemplateId, SampleTemplateContainer container);

        /// <summary>
        /// Returns the list of containers associated with a sample template's identifier.
        /// </summary>
        /// <returns> List of containers. </returns>
        Task<IEnumerable<SampleTemplateContainer>> GetForIdAsync(int sampleTemplateId);

        /// <summary>
        /// Removes a container to a sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> Sample template identifier. </param>
        /// <param name="container"> Container. </param>
        Task RemoveAsync(int sampleTemplateId, SampleTemplateContainer container);

        /// <summary>
        /// Updates a container in a sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> Sample template identifier. </param>
        /// <param name="container"> Container. </param>
        Task UpdateAsync(int sampleTemplateId, SampleTemplateContainer container);
    }
}
