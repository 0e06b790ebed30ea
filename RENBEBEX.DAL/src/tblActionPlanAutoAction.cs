/*
 * Holds an automatic-action row keyed by lActionPlanAutoActionID. It carries only scalar IDs, a
 * bIgnore flag, an importance number and a start date, with no navigation properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblActionPlanAutoAction")]
    public class tblActionPlanAutoAction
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
