namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates
{
    /// <summary>
    /// Variable suites attached to a sample template, handled as bare suite identifiers. Only add
    /// and remove-all exist, so replacing the set means calling RemoveAllAsync and then adding each
    /// suite identifier again.
    /// </summary>
    public interface ISampleTemplateVariableSuiteRepository
    {
        /// <summary>
        /// Adds a variable suite to a sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> Sample template identifier. </param>
        /// <param name="variableSuiteId"> Variable suite identifier. </param>
        Task AddAsync(int sampleTemplateId, int variableSuiteId);

        /// <summary>
        /// Returns the list of variable suites associated with a sample template's identifier.
        /// </summary>
        /// <returns> List of variable suites. </returns>
        Task<IEnumerable<int>> GetForIdAsync(int sampleTemplateId);

        /// <summary>
        /// Removes all variable suites from a sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> Sample template identifier. </param>
        Task RemoveAllAsync(int sampleTemplateId);
   }
}
