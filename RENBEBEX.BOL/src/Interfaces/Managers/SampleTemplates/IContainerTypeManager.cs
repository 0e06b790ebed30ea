/*
 * Async contract for container types: add and update take principalities and return an int, and
 * reads come by id, by name or as the full list.
 */
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;

public interface IContainerTypeManager
{
    Task<int> AddAsync(ContainerType containerTypeName, UserPrincipalities userPrincipalities);

    Task<ContainerType> GetAsync(int containerTypeId);

    Task<IEnumerable<ContainerType>> GetAllAsync();

    /// <summary>
    /// Takes a whole ContainerType, not a string, as the lookup argument.
    /// </summary>
    Task<ContainerType> GetByNameAsync(ContainerType containerType);

    Task<int> UpdateAsync(ContainerType containerType, UserPrincipalities userPrincipalities);
}
