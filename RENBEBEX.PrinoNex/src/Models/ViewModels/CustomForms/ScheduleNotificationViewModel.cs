namespace RENBEBEX.PrinoNex.Models.ViewModels.CustomForms
{
    public class ScheduleNotificationViewModel
    {
        public int DatabaseId { get; set; }

        public int ActionPlanId { get; set; }

        /// <summary>
        /// Gets and sets the name of the selected database.
        /// </summary>
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets the decimal separator used by the selected database
        /// </summary>
        public string DecimalSeparator { get; set; }

        /// <summary>
        /// Gets the string used for grouping numbers
        /// </summary>
        public string ThousandSeparator { get; set; }

        public int SelectionId { get; set; }
    }
}
