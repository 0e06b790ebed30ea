using RENBEBEX.BOL.Domain.SampleTemplates;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates
{
    /// <summary>
    /// Cost history entries for a sample template. Only add and list are keyed by the template
    /// identifier. Remove and update take just the entry, so the entry itself must carry whatever
    /// identifies the row being changed.
    /// </summary>
    public interface ISampleTemplateCostHistoryRepository
    {
        /// <summary>
        /// Adds a costHistory to a sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> Sample template identifier. </param>
        /// <param name="costHistory"> Cost history. </param>
        Task AddAsync(int sampleTemplateId, SampleTemplateCostHistory costHistory);

        /// <summary>
        /// Returns the list of cost histories associated with a sample template's identifier.
        /// </summary>
        /// <returns> List of cost histories. </returns>
        Task<IEnumerable<SampleTemplateCostHistory>> GetForIdAsync(int sampleTemplateId);

        /// <summary>
        /// Removes a cost history to a sample template.
        /// </summary>
        /// <param name="costHistory"> Cost history. </param>
        Task RemoveAsync(SampleTemplateCostHistory costHistory);

        /// <summary>
        /// Updates a costHistory in a sample template.
        /// </summary>
        /// <param name="costHistory"> Cost history. </param>
        Task UpdateAsync(SampleTemplateCostHistory costHistory);
   }
}
