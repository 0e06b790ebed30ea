/*
 * Entity Framework entity describing a report definition: its name, an optional mapping id and
 * description, and a UDF object type id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    public class tblReportDefinition
    {
        [Key]
        public int lReportDefinitionID { get; set; }
        [StringLength(500)]
        public string sReport { get; set; }
        [StringLength(4000)]
        public string sMappingDescription { get; set; }
        public Nullable<System.Guid> uMappingID { get; set; }
        /// <summary>
        /// sObjectType must be present and at most five characters long; the other columns are
        /// optional.
        /// </summary>
        [Required]
        [StringLength(5)]
        public string sObjectType { get; set; }
        public Nullable<bool> bSettingsPerSelection { get; set; }
        public Nullable<int> lUDFObjectTypeID { get; set; }
    }
}
