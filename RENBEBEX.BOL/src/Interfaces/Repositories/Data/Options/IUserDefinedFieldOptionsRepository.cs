namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to user defined field options.
    /// </summary>
    public interface IUserDefinedFieldOptionsRepository
    {
        /// <summary>
        /// Gets the user defined field options of the given object.
        /// </summary>
        /// <param name="objectName"> Object name. </param>
        /// <returns> The user defined field options. </returns>
        Task<IEnumerable<KeyValuePair<string, string>>> GetAsync(string objectName);

        /// <summary>
        /// Updates the user defined field options of the given object.
        /// </summary>
        /// <param name="objectName"> Object name. </param>
        /// <param name="values"> Values to update. </param>
        Task UpdateAsync(string objectName, IEnumerable<KeyValuePair<int, string>> values);
    }
}
