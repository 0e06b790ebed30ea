/*
 * Object kinds named when deleting a selection, explicit 0–13; DashboardTable (12) and Dashboard
 * (13) follow the web dataset kinds.
 */
namespace RENBEBEX.BOL.Domain.Enums.Selections;

public enum DeleteSelectionOption
{
    CaribouSurveyForm = 0,
    ContactGroup = 1,
    Contact = 2,
    CustomForm = 3,
    DashboardGraph = 4,
    DataType = 5,
    EmailAlert = 6,
    ObligationCondition = 7,
    ScheduledTask = 8,
    WebRoleDataset = 9,
    WebUserDataset = 10,
    WebUserGroupDataset = 11,
    DashboardTable = 12,
    Dashboard = 13
}
