namespace RENBEBEX.PrinoNex.Models.ViewModels.UserDefinedFields
{
    /// <summary>
    /// The tuple labels name and pluralName exist only at compile time. At run time the fields are
    /// Item1 and Item2.
    /// </summary>
    public class UserDefinedFieldsViewModel
    {
        /// <summary>
        /// Database Id to filter on
        /// </summary>
        public int DatabaseId { get; set; }

        /// <summary>
        /// Object Type Id to filter on
        /// </summary>
        public int ObjectTypeId { get; set; }

        /// <summary>
        /// Object type as a named tuple
        /// </summary>
        public (string name, string pluralName) ObjectType { get; set; }

        /// <summary>
        /// Object name to display on the assignment screen
        /// </summary>
        public string ObjectName { get; set; }
    }
}
