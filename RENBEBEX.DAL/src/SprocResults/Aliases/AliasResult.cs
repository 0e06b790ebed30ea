namespace RENBEBEX.DAL.SprocResults.Aliases
{
    /// <summary>
    /// Stored procedure result row; the nullable members are the columns that may come back null.
    /// </summary>
    public class AliasResult
    {
        /// <summary>
        /// The alias id
        ///
        /// mapped from lAliasID
        /// </summary>
        public int lAliasID { get; set; }
        
        /// <summary>
        /// The alias
        ///
        /// mapped from sAlias
        /// </summary>
        public string? sAlias { get; set; }
        
        /// <summary>
        /// object type id of the aliased object
        ///
        /// mapped from lObjectTypeID
        /// </summary>   
        public int lObjectTypeID { get; set; }
        
        /// <summary>
        /// The aliased object id
        ///
        /// mapped from lObjectID
        /// </summary>
        public int lObjectID { get; set; }
        
        /// <summary>
        /// The aliased object name
        ///
        /// mapped from sObjectName
        /// </summary>
        public string? sObjectName { get; set; }
        
        /// <summary>
        /// The auto import id
        ///
        /// mapped from lAutoImportID
        /// </summary>
        public int? lAutoImportID { get; set; }
    }
}
