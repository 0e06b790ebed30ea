namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// A threshold display option.
    /// </summary>
    public class ThresholdOptions
    {
        /// <summary>
        /// Gets or sets a bool flag that indicates if to show the action column according to specified criteria
        /// </summary>
        public bool ShowAction { get; set; }
    }
}
