/*
 * Looks up action plan types through the lazily created DataDBContext and maps them to ID and name
 * pairs with AutoMapper. All three list methods call GetActionPlanTypes and differ only in the
 * nullable flag they pass: null for all types, false for breach types and true for site types. The
 * single-type checks read one record from GetActionPlanType.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.ActionCentre
{
    public class ActionPlanTypeRepository : BaseRepository, IActionPlanTypeRepository
    {
        private readonly IMapper _mapper;

        public ActionPlanTypeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext) => _mapper = mapper;

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllPlanTypesAsync() =>
            AsyncHelper.Async(() =>
            {
                var uspResult = Context.GetActionPlanTypes(null);

                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(uspResult);
            });

        public Task<IEnumerable<KeyValuePair<int, string>>> GetBreachPlanTypesAsync() =>
            AsyncHelper.Async(() =>
            {
                var uspResult = Context.GetActionPlanTypes(false);

                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(uspResult);
            });

        public Task<IEnumerable<KeyValuePair<int, string>>> GetSitePlanTypesAsync() =>
            AsyncHelper.Async(() =>
            {
                var uspResult = Context.GetActionPlanTypes(true);

                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(uspResult);
            });

        public Task<bool> IsSitePlanAsync(int planTypeId) =>
            AsyncHelper.Async(() => Context.GetActionPlanType(planTypeId).bIsSitePlan);

        public Task<bool> IsScheduleNotificationAsync(int planTypeId) =>
            AsyncHelper.Async(() =>
            {
                var actionPlan = Context.GetActionPlanType(planTypeId);

                // Case-sensitive exact match: a plan type counts as a schedule notification only
                // if its name is "Schedule Notification" or "Schedule 6".
                return actionPlan.sTypeName == "Schedule Notification" || actionPlan.sTypeName == "Schedule 6";
            });
    }
}
