using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates
{
    /// <summary>
    /// Variables attached to a sample template. Add takes a single link object, while reads and
    /// removes are keyed by the template identifier. There is no single-item remove, so changing
    /// the set means removing all variables and adding each one back. Results can be ordered by
    /// long name.
    /// </summary>
    public interface ISampleTemplateVariableRepository
    {
        /// <summary>
        /// Adds a variable to a sample template.
        /// </summary>
        /// <param name="variable"> Sample template variable. </param>
        Task AddAsync(SampleTemplateVariable variable);

        /// <summary>
        /// Returns the list of variables associated with a sample template's identifier.
        /// </summary>
        /// <param name="orderByLongName">Determines if are ordered by name. </param> 
        /// <returns> List of variables. </returns>
        Task<IEnumerable<Variable>> GetForIdAsync(int sampleTemplateId, bool orderByLongName);

        /// <summary>
        /// Removes all variables from a sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> Sample template identifier. </param>
        Task RemoveAllAsync(int sampleTemplateId);
   }
}
