namespace RENBEBEX.BOL.Domain.Objects
{
    /// <summary>
    /// A full import entry: the list item plus its log and whether associations were changed.
    /// </summary>
    public class ObjectImport : ObjectImportListItem
    {
        /// <summary>
        /// The content of the log report
        /// </summary>
        public string FinalLog { get; set; }

        /// <summary>
        /// Determine if associations were changed.
        /// </summary>
        public bool AssociationsChanged { get; set; }
    }
}
