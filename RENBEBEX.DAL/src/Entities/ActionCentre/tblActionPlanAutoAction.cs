/*
 * Row pairing a sample point and a variable with an importance, a start time and an ignore flag;
 * the action plan link is optional and has no navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace RENBEBEX.DAL.Entities.ActionCentre
{
    [Table("tblActionPlanAutoAction")]
    public partial class tblActionPlanAutoAction
    {
        [Key]
        public int lActionPlanAutoActionID { get; set; }

        public int? lActionPlanID { get; set; }

        public bool bIgnore { get; set; }

        public int lSamplePointID { get; set; }

        public int lVariableID { get; set; }

        public int lImportance { get; set; }

        public DateTime dtStart { get; set; }
    }
}
