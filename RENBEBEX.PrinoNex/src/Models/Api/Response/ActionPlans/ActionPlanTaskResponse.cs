/*
 * Carries one action plan task to the API caller: its name, its action plan, a description, who it
 * is assigned to and when it ends.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.ActionPlans
{
    public class ActionPlanTaskResponse
    {
        public string? Name { get; set; }
        public string? ActionPlan { get; set; }
        public string? Description { get; set; }
        public string? AssignedTo { get; set; }
        /// <summary>
        /// End is not nullable, so if it is never set it holds default(DateTime), not null.
        /// </summary>
        public DateTime End { get; set; }
    }
}
