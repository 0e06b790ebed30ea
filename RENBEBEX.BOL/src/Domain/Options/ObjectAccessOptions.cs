namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Controls access to objects.
    /// </summary>
    public class ObjectAccessOptions
    {
        /// <summary>
        /// 1. Gets or sets the manage selections by folder 
        /// </summary>
        public bool ManageSelectionsByFolder { get; set; }
    }
}
