namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to options.
    /// </summary>
    public interface IOptionsRepository
    {
        /// <summary>
        /// Gets the local report folder, defaulting to the given value.
        /// </summary>
        /// <param name="defaultValue"> The default value. </param>
        /// <returns> The local report folder. </returns>
        Task<string> GetLocalValueByDefaultAsync(string defaultValue);

        /// <summary>
        /// Gets the report folder.
        /// </summary>
        /// <returns> The report folder. </returns>
        Task<string> GetReportFolderAsync();

        /// <summary>
        /// Gets server report folder.
        /// </summary>
        /// <returns> The server report folder. </returns>
        Task<string> GetServerReportFolderAsync();

        /// <summary>
        /// Save the report folder.
        /// </summary>
        /// <param name="filePath"> Report folder. </param>
        Task SaveReportFolderAsync(string filePath);

        /// <summary>
        /// Save the server report folder.
        /// </summary>
        /// <param name="filePath"> Server report folder. </param>
        Task SaveServerReportFolderAsync(string filePath);

        /// <summary>
        /// Retrieves the default Schedule 6 submissions contact.
        /// </summary>
        /// <returns> The user identifier of the Schedule 6 submission contact. </returns>
        Task<int?> Schedule6SubmissionContactAsync();

        /// <summary>
        /// Returns an option value for the specified key.
        /// </summary>
        /// <param name="key"> Option key. </param>
        /// <returns> The value of the option. </returns>
        Task<int?> GetIntValueAsync(string key);

        /// <summary>
        /// Sets the option value for the specified key.
        /// </summary>
        /// <param name="key"> Option key. </param>
        /// <param name="value"> Option value. </param>
        Task SaveIntValueAsync(string key, int value);
   }
}
