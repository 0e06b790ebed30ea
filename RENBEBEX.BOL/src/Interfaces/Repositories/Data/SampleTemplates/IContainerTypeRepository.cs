using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates
{
    /// <summary>
    /// Data access for container types used by sample templates. The add and update methods take
    /// the user's principalities and return the container type identifier. GetByNameAsync takes a
    /// whole container type rather than a name string, so callers must pass an object to look one
    /// up by name. There is no delete here.
    /// </summary>
    public interface IContainerTypeRepository
    {
        /// <summary>
        /// Returns the container type associated with the given ID.
        /// </summary>
        /// <param name="containerTypeId"> Container type identifier. </param>
        /// <returns> Container type object with the given ID. </returns>
        Task<ContainerType> GetAsync(int containerTypeId);

        /// <summary>
        /// Adds the given container type to the database.
        /// </summary>
        /// <param name="containerType"> Container type that should be added. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to save the container type. </param>
        /// <returns> Integer value of the container type identifier. </returns>
        Task<int> AddAsync(ContainerType containerType, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Retrieves all of the container types.
        /// </summary>
        /// <returns> All of the container types. </returns>
        Task<IEnumerable<ContainerType>> GetAllAsync();

        /// <summary>
        /// Returns the container type associated with the given name.
        /// </summary>
        /// <param name="containerType"> Container type. </param>
        /// <returns> Container type object with the given name. </returns>
        Task<ContainerType> GetByNameAsync(ContainerType containerType);

        /// <summary>
        /// Updates the given container type.
        /// </summary>
        /// <param name="containerType"> Container type that should be updated. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to save the container type. </param>
        /// <returns> Integer value of the container type identifier. </returns>
        Task<int> UpdateAsync(ContainerType containerType, UserPrincipalities userPrincipalities);
   }
}
