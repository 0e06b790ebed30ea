using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Entities.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates
{
    /// <summary>
    /// Main store for sample templates and their links to visit records. SaveAsync covers both add
    /// and update and returns the template identifier. Templates pass through archived and deleted
    /// states, which are listed separately and reversed by RestoreAsync. Archive, delete, restore
    /// and save take the user's principalities, but the visit record calls do not. Visit record
    /// rows are returned as data layer entities rather than domain objects, so this contract
    /// depends on that layer's types. Excluding or including a sample after a visit record is
    /// generated needs the full key of visit, template, sample point and sample type, so every one
    /// of them must match the row to be changed.
    /// </summary>
    public interface ISampleTemplateRepository
    {
        /// <summary>
        /// Adds sample template to visit record
        /// </summary>
        /// <param name="visitId">The identifier of the visit record.</param>
        /// <param name="sampleTemplateId">The identifier of the sample template.</param>
        Task AddVisitRecordSampleTemplateAsync(int visitId, int sampleTemplateId);

        /// <summary>
        /// Archives the given sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> The sample template identifier identifying the sample template to archive. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to save the sample template. </param>
        Task ArchiveAsync(int sampleTemplateId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Deletes a SampleTemplate from the system.
        /// </summary>
        /// <param name="sampleTemplateId"> SampleTemplate identifier for the sampleTemplate that should be deleted. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to save the sample template. </param>
        Task DeleteAsync(int sampleTemplateId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Excludes a sample defined in sample template after visit record generation.
        /// </summary>
        /// <param name="visitId">Value of the VisitID.</param>
        /// <param name="sampleTemplateId">Value of the SampleTemplateID.</param>
        /// <param name="samplePointId">Value of the SamplePointId.</param>
        /// <param name="sampleTypeId">Value of the SampleTypeId.</param>
        Task ExcludeSampleForVisitRecordAsync(int visitId, int sampleTemplateId, int samplePointId, int sampleTypeId);

        /// <summary>
        /// Gets all the sample templates for field laboratory.
        /// </summary>
        /// <returns> All the sample templates for field laboratory. </returns>
        Task<IEnumerable<SampleTemplate>> GetAllForFieldAsync();

        /// <summary>
        /// Gets all the archived sample templates.
        /// </summary>
        /// <returns> All the sample templates that have been archived. </returns>
        Task<IEnumerable<SampleTemplate>> GetArchivedAsync();
        
        /// <summary>
        /// Gets all the deleted sample templates.
        /// </summary>
        /// <returns> All the sample templates that have been deleted. </returns>
        Task<IEnumerable<SampleTemplate>> GetDeletedAsync();

        /// <summary>
        /// Returns the list of all visit record sample templates associated with visit.
        /// </summary>
        /// <param name="visitId"> Visit identifier. </param>
        /// <returns> List of all visit records associated with visit. </returns>
        Task<IEnumerable<tblVisitRecord_TestCost>> GetForVisitAsync(int visitId);

        /// <summary>
        /// Returns visit record associated with visit.
        /// </summary>
        /// <param name="visitId"> Visit identifier. </param>
        /// <param name="sampleTemplateId"> Sample template identifier. </param>
        /// <returns> visit record associated with visit. </returns>
        Task<tblVisitRecord_TestCost> GetVisitRecordSampleTemplateByVisitIdAsync(int visitId, int sampleTemplateId);

        /// <summary>
        /// Gets a sample template by its ID.
        /// </summary>
        /// <param name="sampleTemplateId"> The sample template ID of the sample template to retrieve. </param>
        /// <returns> The sample template identified by the specified ID. </returns>
        Task<SampleTemplate> GetByIdAsync(int sampleTemplateId);

        /// <summary>
        /// Gets a sample template by its name.
        /// </summary>
        /// <param name="name"> The name of the sample template to retrieve. </param>
        /// <returns> The sample template identified by the specified name. </returns>
        Task<SampleTemplate> GetByNameAsync(string name);

        /// <summary>
        /// Includes a sample defined in sample template after visit record generation.
        /// </summary>
        /// <param name="visitId">Value of the VisitID.</param>
        /// <param name="sampleTemplateId">Value of the SampleTemplateID.</param>
        /// <param name="samplePointId">Value of the SamplePointId.</param>
        /// <param name="sampleTypeId">Value of the SampleTypeId.</param>
        Task IncludeSampleForVisitRecordAsync(int visitId, int sampleTemplateId, int samplePointId, int sampleTypeId);

        /// <summary>
        /// Restores the given sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> The sample template identifier identifying the sample template to restore. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to save the sample template. </param>
        Task RestoreAsync(int sampleTemplateId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Saves the given sample template.
        /// </summary>
        /// <param name="sampleTemplate"> The sample template. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to save the sample template. </param>
        /// <returns> Integer value of SampleTemplateID. </returns>
        Task<int> SaveAsync(SampleTemplate sampleTemplate, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Gets the list of associated objects for the given sample template.
        /// </summary>
        /// <param name="sampleTemplateId"> The identifier. </param>
        /// <returns> The list of objects associated with the sample template. </returns>
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int sampleTemplateId);
   }
}
