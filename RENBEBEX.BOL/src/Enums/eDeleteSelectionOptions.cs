/*
 * Lists twelve object kinds numbered implicitly from 0 in declared order, so inserting a member
 * shifts the values of every member after it.
 */
namespace RENBEBEX.BOL.Enums {
    public enum eDeleteSelectionOptions {
        CaribouSurveyForm,
        ContactGroup,
        Contact,
        CustomForm,
        Dashboard,
        DataType,
        EmailAlert,
        ObligationCondition,        
        ScheduledTask,
        WebRoleDataset,
        WebUserDataset,
        WebUserGroupDataset
    }
}
