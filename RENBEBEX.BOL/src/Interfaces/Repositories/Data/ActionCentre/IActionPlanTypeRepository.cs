/*
 * Declares listing action plan types as id and name pairs (all, breach or site kinds) and two
 * yes-or-no checks on a single plan type id.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre
{
    public interface IActionPlanTypeRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllPlanTypesAsync();
        Task<IEnumerable<KeyValuePair<int, string>>> GetBreachPlanTypesAsync();
        Task<IEnumerable<KeyValuePair<int, string>>> GetSitePlanTypesAsync();
        Task<bool> IsScheduleNotificationAsync(int planTypeId);
        Task<bool> IsSitePlanAsync(int planTypeId);
    }
}
