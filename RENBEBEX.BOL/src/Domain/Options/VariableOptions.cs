namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Defaults for variables and limits on name length.
    /// </summary>
    public class VariableOptions
    {
        /// <summary>
        /// 1 Gets or sets the DefaultLessThanMultiplier
        /// </summary>
        public double DefaultLessThanMultiplier { get; set; }

        /// <summary>
        /// 2 Gets or sets the LongNameMaxLength
        /// </summary>
        public int LongNameMaxLength { get; set; }

        /// <summary>
        /// 3 Gets or sets the ShortNameMaxLength
        /// </summary>
        public int ShortNameMaxLength { get; set; }
    }
}
