/*
 * Numbers the data kinds 1 to 7, such as data, breaches, files and tasks, with 0 as not set.
 */
namespace RENBEBEX.BOL.Enums {
    public enum CalendarDataType {
        NotSet = 0,
        Data = 1,
        Breaches = 2,
        Files = 3,
        Schedules = 4,
        Tasks = 5,
        ActionPlanTasks = 6,        
        CompletenessCheckers = 7
    }
}
