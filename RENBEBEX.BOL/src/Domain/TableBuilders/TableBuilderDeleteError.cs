namespace RENBEBEX.BOL.Domain.TableBuilders
{
    /// <summary>
    /// Explains why a table builder could not be deleted. Both values must be given when the object
    /// is created.
    /// </summary>
    public class TableBuilderDeleteError
    {
        /// <summary>
        /// 1 Gets or sets the error
        /// </summary>
        public required string Error { get; set; }

        /// <summary>
        /// 2 Gets or sets the parameter
        /// </summary>
        public required string Parameter { get; set; }
    }
}
