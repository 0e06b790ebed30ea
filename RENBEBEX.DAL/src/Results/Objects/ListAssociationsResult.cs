/*
 * Describes an association by name, object type, object id, standard description and object code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class ListAssociationsResult
    {
        public string sName { get; set; }
        public int lObjectTypeID { get; set; }
        /// <summary>
        /// lObjectID is a long, while lObjectTypeID is an int.
        /// </summary>
        public long lObjectID { get; set; }
        public string sStandardDescription { get; set; }
        public string sObjectCode { get; set; }
    }
}
