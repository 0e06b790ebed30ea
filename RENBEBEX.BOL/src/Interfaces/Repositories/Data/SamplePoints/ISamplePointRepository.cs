using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Results.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints
{
  /// <summary>
  /// This interface provides the methods needed by the business logic layer for managing data relating to sample points.
  /// </summary>
  public interface ISamplePointRepository
  {
    /// <summary>
    /// Creates QA/QC locations for a units of work.
    /// </summary>
    Task CreateQaQcLocationsAsync(UserPrincipalities userPrincipalities);

    /// <summary>
    /// Returns the sample point associated with a sample point ID.
    /// </summary>
    /// <param name="samplePointId"> Sample point ID in the database. </param>
    /// <returns> The sample point with the given sample point Id. </returns>
    Task<SamplePoint> GetAsync(int samplePointId);

    /// <summary>
    /// Returns all the sample points.
    /// </summary>
    /// <returns> All the sample points. </returns>
    Task<IEnumerable<SamplePoint>> GetAllAsync();

    /// <summary>
    /// Returns all the sample points in a selection.
    /// </summary>
    /// <param name="selectionId"> The selection identifier. </param>
    /// <returns> All the sample points in a selection. </returns>
    Task<IEnumerable<OrderedItem>> GetForSelectionAsync(int selectionId);

    /// <summary>
    /// Returns the sample points in the given selection that have a variable summary.
    /// </summary>
    /// <param name="selectionId"> Selection identifier. </param>
    /// <returns>  List of sample points with a variable summary. </returns>
    Task<IEnumerable<SamplePointWithVariableSummary>> ListSamplePointWithVariableSummaryAsync(int selectionId);

    /// <summary>
    /// Returns the sample point in the given selection that have a variable summary.
    /// </summary>
    /// <param name="selectionId"> Selection identifier. </param>
    /// <param name="samplePointId"> Sample point identifier. </param>
    /// <returns> List of sample points with a variable summary. </returns>
    Task<IEnumerable<SamplePointWithVariableSummary>> GetSamplePointWithVariableSummaryAsync(int selectionId, int samplePointId);

    /// <summary>
    /// Retrieves the sample point and the site data query.
    /// </summary>
    /// <param name="samplePointId"> Sample point identiifer. </param>
    /// <returns> The data query containing the sample point and site data. </returns>
    Task<GetSamplePointResult> GetSamplePointWithSiteDataByIdAsync(int samplePointId);

    /// <summary>
    /// Clears and then saves in the given interpretations version as sample point links of the given selection.
    /// </summary>
    /// <param name="selectionId"> The identifier of the selection to associate to. </param>
    /// <param name="samplePointIds"> The sample point identifiers. </param>
    /// <param name="clearExisting"> A boolean value indicating whether to clear the existing sample point items. </param>
    Task SaveForSelectionAsync(int selectionId, IEnumerable<int> samplePointIds, bool clearExisting, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Retrieves the sample points for the given user.
    /// </summary>
    /// <param name="userPrincipalities"> The user principalities of the user to retrieve sample points for. </param>
    /// <returns> A collection of objects. </returns>
    Task<IEnumerable<SamplePoint>> GetForUserAsync(UserPrincipalities userPrincipalities);

    /// <summary>
    /// Retrieves the sample points for the given site.
    /// </summary>
    /// <param name="id"> The identifier of the site to retrieve sample points for. </param>

    /// <returns> A collection of objects. </returns>
    Task<IEnumerable<SamplePoint>> GetSamplePointsBySiteIdAsync(int id);

    /// <summary>
    /// Adds the given sample point to the database.
    /// </summary>
    /// <param name="samplePoint"> Sample point that should be added. </param>
    /// <param name="updateSelections"> Indicates whether to update selections. </param>
    /// <returns> Sample point identifier. </returns>
    Task<int> AddAsync(SamplePoint samplePoint, bool updateSelections, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Updates the given sample point.
    /// </summary>
    /// <param name="samplePoint"> Sample point that should be updated. </param>
    /// <param name="updateSelections"> Indicates whether to update selections. </param>
    /// <returns> Sample point ID. </returns>
    Task<int> UpdateAsync(SamplePoint samplePoint, bool updateSelections, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Archives the given sample point.
    /// </summary>
    /// <param name="samplePointId"> The sample point ID of the sample point to archive. </param>
    /// <param name="userPrincipalities"> The user principalities. </param>
    Task ArchiveAsync(int samplePointId, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Restores the given sample point.
    /// </summary>
    /// <param name="samplePointId"> The sample point ID of the sample point to restore. </param>
    /// <param name="userPrincipalities"> The user principalities. </param>
    Task RestoreAsync(int samplePointId, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Resolves an unresolved sample point.
    /// </summary>
    /// <param name="name"> Sample Point name. </param>
    /// <param name="samplePointId"> Sample Point id. </param>
    /// <param name="siteName"> Site name. </param>
    Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? samplePointId, string siteName);

    /// <summary>
    /// Resolves an unresolved sample point.
    /// </summary>
    /// <param name="name"> Sample Point name. </param>
    /// <param name="samplePointId"> Sample Point id. </param>
    /// <param name="siteName"> Site name. </param>
    /// <param name="batchId"> Sample Point Batch file Id. </param>
    Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? samplePointId, string siteName, int batchId);

    /// <summary>
    /// Deletes the given sample point.
    /// </summary>
    /// <param name="samplePointId"> Sample point ID of the sample point to delete. </param>
    /// <param name="userPrincipalities"> Identfiers for the user attempting to delete the sample point. </param>
    Task DeleteAsync(int samplePointId, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Returns a duplicate entity if the sample point already exists.
    /// </summary>
    /// <param name="name"> Sample point name. </param>
    /// <param name="autoImportId"> Auto import identifier. </param>
    /// <param name="siteId"> Site identifier. </param>
    /// <param name="samplePointId"> Sample point identifier. </param>
    Task<DuplicateEntity> ValidateNameWithSiteAsync(string name, int? autoImportId, int? siteId, int samplePointId);

    /// <summary>
    /// Retrieves the associations for the sample point.
    /// </summary>
    /// <param name="samplePointId"> The identifier of the sample point to retrieve the associations for. </param>
    /// <returns> A collection of associated objects. </returns>
    Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int samplePointId);

    /// <summary>
    /// Returns true if the sample point is unresolved.
    /// </summary>
    /// <param name="name"> Sample Point name. </param>
    Task<bool> ValidateResolutionAsync(string name);

    /// <summary>
    /// Retrieves tree node items representing the archived sample points.
    /// </summary>
    /// <returns> Tree node items representing the archived sample points. </returns>
    Task<IEnumerable<TreeNodeItem>> GetArchivedAsync();

    /// <summary>
    /// Retrieves tree node items representing the deleted sample points.
    /// </summary>
    /// <returns> Tree node items representing the deleted sample points. </returns>
    Task<IEnumerable<TreeNodeItem>> GetDeletedAsync();

    /// <summary>
    /// Retrieves the sample points for the given user with the given status filter.
    /// </summary>
    /// <param name="statusFilter"> The status filter. </param>
    /// <param name="userPrincipalities"> The user principalities of the user to retrieve sample points for. </param>
    /// <returns> A collection of objects. </returns>
    Task<IEnumerable<SamplePoint>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Retrieves all sample point identifiers and names in the selection.
    /// </summary>
    /// <param name="selectionId"> Selection identifier. </param>
    /// <returns> List of sample point identifiers and names. </returns>
    Task<IEnumerable<KeyValuePair<int, string>>> GetAllInSelectionAsync(int selectionId);

        /// <summary>
        /// Resolves an unresolved sample point.
        /// </summary>
        /// <param name="name"> Sample Point name. </param> 
        /// <param name="samplePointId"> Sample Point id. </param>
        /// <param name="siteName"> Site name. </param>
        /// <param name="sampleReference"> Sample reference. </param>
        /// <param name="labReference"> Lab reference. </param>
  Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? samplePointId, string siteName, string sampleReference, string labReference);
  }
}
