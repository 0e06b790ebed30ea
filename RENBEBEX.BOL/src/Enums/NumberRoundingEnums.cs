namespace RENBEBEX.BOL.Enums
{
    /// <summary>
    /// Which is the multiple we need to use for rounding to
    /// </summary>
    public enum NumberFactor
    {
        /// <summary>
        /// If the number is 25 to 50, this will round to  50, not to 30
        /// </summary>
        MultipleOfTen = 0,

        /// <summary>
        /// If the number is 25 to 55, this will round to 25.
        /// If the number is 20 to 25 this will round to 20, etc. 
        /// </summary>
        MultipleOfTenOrFive,

        /// <summary>
        /// This will calculate slightly higher or lower rounding values 
        /// depending on some "niceness" determined by running a bunch 
        /// of checks on different factors, eg. 1s, 10s, even numbers, 
        /// numbers not directly adjacent to 5s or 10s, etc.
        /// </summary>
        StandardNiceness,

        /// <summary>
        /// Any one significant figure grouping inevitably ending up in zeros. 
        /// 
        /// </summary>
        AnyOneSignificantFigure
    };

    /// <summary>
    /// Helper class for rouding of numbers
    /// </summary>
    public enum NumberRoundingLocation
    {
        /// <summary>
        /// The location of the number is above the point we need to converge to. 
        /// </summary>
        LocationAbove,

        /// <summary>
        /// The location of the number is below the point we need to converge to. 
        /// </summary>
        LocationBelow,

        /// <summary>
        /// The location of the number is nearest to the point we need to converge to
        /// </summary>
        LocationNearest
    };
}
