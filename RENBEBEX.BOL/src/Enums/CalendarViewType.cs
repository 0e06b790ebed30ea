/*
 * Numbers the month, year and list views from 1, with 0 as not set.
 */
namespace RENBEBEX.BOL.Enums {
    public enum CalendarViewType {
        NotSet = 0,
        Month = 1,
        Year = 2,
        List = 3
    }
}
