/*
 * Holds one table builder column with a type byte and a display name that defaults to "".
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.TableBuilders
{
    public class TableBuilderColumnResult
    {
        public int lTableBuilderColumnID { get; set; }
        public byte yColumnTypeID { get; set; }
        public string sUserFacingName { get; set; } = "";
        /// <summary>
        /// lMandatoryGrouping and bAllowMultipleFromMandatoryGroup are both nullable, so a column
        /// can belong to no group.
        /// </summary>
        public int? lMandatoryGrouping {get; set; }
        public bool? bAllowMultipleFromMandatoryGroup { get; set; }
    }
}
