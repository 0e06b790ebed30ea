namespace RENBEBEX.BOL.Domain.Enums.Obligation
{
    /// <summary>
    /// Defines the period for getting an obligation report (week, month, quarter, year).
    /// </summary>
    public enum DatePeriod
    {
        /// <summary>
        /// Values number from zero in this order; adding one in the middle renumbers the rest.
        /// </summary>
        Week,
        Month,
        Quarter,
        Year
    }
}
