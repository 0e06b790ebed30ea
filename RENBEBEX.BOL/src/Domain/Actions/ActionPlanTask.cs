/*
 * One task in an action plan, tied to its plan by ActionPlanId and optionally to a user and a
 * custom form entry through nullable IDs.
 */
using System;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Domain.Actions;

public class ActionPlanTask
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public int StatusID { get; set; }
    public DateTime DateCreated { get; set; }
    public DateTime? DateDue { get; set; }
    public int Order { get; set; }
    public int ActionPlanId { get; set; }
    public int TypeId { get; set; }
    public int? UserId { get; set; }
    public int? CustomFormId { get; set; }
    public int? CustomFormEntryId { get; set; }

    /// <summary>
    /// Both navigation objects default to null. Nothing here keeps them consistent with UserId and
    /// ActionPlanId.
    /// </summary>
    public DatabaseUser User { get; set; }
    public ActionPlan ActionPlan { get; set; }
}
