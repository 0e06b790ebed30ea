namespace RENBEBEX.DAL.SprocResults.Aliases
{
    /// <summary>
    /// Shape of a stored procedure result row; property names match the result columns, so renaming
    /// one breaks the mapping.
    /// </summary>
    public class AliasHeaderResult
    {
        /// <summary>
        /// The alias header id
        ///
        /// mapped from lHeaderId
        /// </summary>
        public int lHeaderId { get; set; }  

        /// <summary>
        /// The alias header
        ///
        /// mapped from sHeader
        /// </summary>
        public string sHeader { get; set; } = string.Empty;
    }
}
