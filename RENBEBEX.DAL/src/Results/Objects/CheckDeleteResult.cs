/*
 * Describes an object in a delete check, with a priority, type, name, id, association flag and
 * blank-name flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class CheckDeleteResult
    {
        /// <summary>
        /// lPriority is a byte, so only values from 0 to 255 fit.
        /// </summary>
        public byte lPriority { get; set; }
        public string sType { get; set; }
        public string sObjectName { get; set; }
        public int lObjectID { get; set; }
        public bool bAssociation { get; set; }
        public bool bNameBlank { get; set; }
    }
}
