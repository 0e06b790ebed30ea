namespace RENBEBEX.BOL.Enums
{
    /// <summary>
    /// This is the definition of the type of data expected in a parameter of the calculation
    /// </summary>
    public enum CustomCalculationParameterType
    {
        /// <summary>
        /// Unknown is zero so a default value is Unknown; the rest are numbered in order after it.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Selection of objects e.g., site/sample point/variable/suite/threshold level etc.
        /// </summary>
        ObjectList,

        Text,

        /// <summary>
        /// A plain number with no units and no decimals.
        /// </summary>
        Numeric, // e.g. just a plain number no units no decimals

        Date,

        Boolean,
        // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
        Integer
    }
}
