namespace RENBEBEX.BOL
{
    /// <summary>
    /// This is a very old enum, unclear what the real aim was. 
    /// It was a legacy situation where an SP returned items that were either source or sample points (sites)
    /// but never both. Its probably a holdover obselete enum.
    /// </summary>
    public enum DataTypeMode
    {
        /// <summary>
        /// Used with legacy SP's.
        /// </summary>
        NoDataType = 0,

        /// <summary>
        /// Used with legacy SP's.
        /// </summary>
        SourceDataType = 1,

        /// <summary>
        /// Used with legacy SP's.
        /// </summary>
        SiteDataType = 2
    } // end: DataTypeMode
}
