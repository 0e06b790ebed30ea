/*
 * Stores one saved selection from tblSelection. It records the owning user and a date window, held
 * both as start and end values and as option, multiple and unit ids, plus a second window of the
 * same shape on last-update dates. Include-all and read-only flags, value bounds, lab and sample
 * references, and status and breach settings describe its filters. Obligation conditions can point
 * to a selection, and the collection lists them.
 */
using RENBEBEX.DAL.Entities.Obligations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Selections
{    
    [Table("tblSelection")]
    public class tblSelection
    {
        public tblSelection()
        {
            // Starts empty, so conditions can be attached to a new selection without a null check.
            tblObligationConditions = new HashSet<tblObligationCondition>();
        }
               
        [Key]
        public int lSelectionID { get; set; }
               
        public int lUserID { get; set; }
               
        public DateTime? dtStart { get; set; }
               
        public DateTime? dtEnd { get; set; }
               
        public bool bBlankSources { get; set; }
                          
        [StringLength(50)]
        public string sSelectionStoreName { get; set; }
               
        public int? lDateOption { get; set; }
               
        public int? lDateMultiple { get; set; }
               
        public int? lDateUnitsID { get; set; }
               
        public DateTime? dtUpdate { get; set; }
              
        [StringLength(2048)]
        public string sComment { get; set; }
               
        public bool bIncludeAllSites { get; set; }
               
        public bool bIncludeAllSamplePoints { get; set; }
               
        public bool bIncludeAllDates { get; set; }
               
        public bool bIncludeAllVariables { get; set; }
               
        public bool bIncludeAllSources { get; set; }
                             
        [StringLength(1000)]
        public string sLabRef { get; set; }
        
        [StringLength(1000)]
        public string sSampleRef { get; set; }
               
        public bool bIncludeAllSampleTypes { get; set; }
               
        /// <summary>
        /// The read-only flags are nullable, unlike the include-all flags, so each can also hold no
        /// value.
        /// </summary>
        public bool? bReadOnlySite { get; set; }
               
        public bool? bReadOnlySamplePoint { get; set; }
               
        public bool? bReadOnlyVariable { get; set; }
               
        public bool? bReadOnlySource { get; set; }
               
        public bool? bReadOnlySampleType { get; set; }
               
        public DateTime? dtLastUpdateFrom { get; set; }
               
        public DateTime? dtLastUpdateBefore { get; set; }
               
        /// <summary>
        /// Both bounds are nullable, so either one or both can be absent.
        /// </summary>
        public double? dValueGreaterThan { get; set; }
               
        public double? dValueLessThan { get; set; }
               
        /// <summary>
        /// These mirror lDateOption, lDateMultiple and lDateUnitsID, but for the last-update
        /// window.
        /// </summary>
        public int? lLastUpdateDateOption { get; set; }
               
        public int? lLastUpdateDateMultiple { get; set; }
               
        public int? lLastUpdateDateUnitsID { get; set; }
               
        public int lDateTypeOption { get; set; }
               
        public bool bBreachesOnly { get; set; }
               
        public int lStatusFilterID { get; set; }
               
        public bool bIncludeAllDataQualifiers { get; set; }      
        
        public bool bPermanentSelection { get; set; }             
        
        public virtual ICollection<tblObligationCondition> tblObligationConditions { get; set; }        
    }
}
