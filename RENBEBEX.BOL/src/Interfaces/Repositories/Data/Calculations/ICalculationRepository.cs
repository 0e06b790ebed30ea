/*
 * Main store for calculations. It lists them as pairs or list items (active and deleted), and
 * reads the roots and children tied to a datapoint. It also reads and saves execution order, and
 * handles create, update, delete and restore with user principalities. It can run a calculation
 * expression for validation, and mark data for recalculation.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ICalculationRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

        /// <summary>
        /// excludeInactive chooses whether inactive calculations are dropped from the active list.
        /// </summary>
        Task<IEnumerable<CalculationListItem>> GetActiveAsync(bool excludeInactive);

        Task<IEnumerable<CalculationListItem>> GetDeletedAsync();

        /// <summary>
        /// Datapoint ids are long here, unlike the int ids used elsewhere in this interface.
        /// </summary>
        Task<IEnumerable<CalculationRoot>> GetCalculationRootsByDatapointIdAsync(long dataPointId);

        Task<IEnumerable<CalculationChild>> GetCalculationChildrenByDatapointIdAsync(long dataPointId);

        Task<Calculation> GetAsync(int calculationId);

        Task<IEnumerable<CalculationOrder>> GetOrderingAsync();

        /// <summary>
        /// Saves one order value for one calculation, identified by id together with
        /// CalculationType.
        /// </summary>
        Task SaveOrderingAsync(int order, int calculationId, CalculationType calculationType);

        Task<int> AddAsync(Calculation calculation, UserPrincipalities userPrincipalities);

        Task<int> UpdateAsync(Calculation calculation, UserPrincipalities userPrincipalities);

        Task<DuplicateEntity> GetDuplicateByNameAsync(string name);

        Task RestoreAsync(int calculationId, UserPrincipalities userPrincipalities);

        Task DeleteAsync(int calculationId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Takes the calculation as a string and reports the outcome as ValidateCalculationResult.
        /// </summary>
        Task<ValidateCalculationResult> RunAsync(string calculation);

        /// <summary>
        /// Marks data for recalculation for several sample points, one variable, the sourceIds
        /// string and the date range, recorded against the acting user.
        /// </summary>
        Task MarkForRecalculationAsync(IEnumerable<int> samplePointId, int variableId, string sourceIds, DateTime startDate, DateTime endDate, UserPrincipalities userPrincipalities);
    }
}
