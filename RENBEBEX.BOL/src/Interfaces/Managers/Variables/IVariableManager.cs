/*
 * Declares the asynchronous contract for variables. It covers name checks against an optional
 * unit, lookup by id, archived and deleted lists, and the set offered for data entry. It also
 * covers add, update, delete, archive and restore. Writes take UserPrincipalities; AddAsync and
 * UpdateAsync return an int and take an updateSelectionsEtc flag.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Interfaces.Managers.Variables
{
    public interface IVariableManager
    {
        /// <summary>
        /// Both unitId and variableId are nullable, so a name can be checked with no unit or with
        /// no existing variable.
        /// </summary>
        Task<DuplicateEntity> CheckNameWithUnitAsync(string name, int? unitId, int? variableId);

        /// <summary>
        /// The nullable return allows for an id with no variable.
        /// </summary>
        Task<Variable?> GetByIdAsync(int variableId);

        Task<IEnumerable<VariableListItem>> GetArchivedAsync();

        Task<IEnumerable<VariableListItem>> GetDeletedAsync();

        /// <summary>
        /// Narrows variables by selection, sample point and sample date, with showAllVariables
        /// passed as a separate flag.
        /// </summary>
        Task<IEnumerable<VariableForDataEntry>> GetForDataEntryAsync(UserPrincipalities userPrincipalities, int selectionId, int samplePointId, DateTime sampleDate, bool showAllVariables);

        Task<int> AddAsync(Variable variable, UserPrincipalities userPrincipalities, bool updateSelectionsEtc);

        Task<int> UpdateAsync(Variable variable, UserPrincipalities userPrincipalities, bool updateSelectionsEtc);

        Task DeleteAsync(int variableId, UserPrincipalities userPrincipalities);

        Task ArchiveAsync(int variableId, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int variableId, UserPrincipalities userPrincipalities);

        Task<IEnumerable<BOL.Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int dataSourceId);

        Task<IEnumerable<BOL.Domain.Objects.EntityNamePair>> GetForUserWithStatusFilterAsync(BOL.Domain.Objects.StatusFilter statusFilter, UserPrincipalities userPrincipalities);
    }
}
