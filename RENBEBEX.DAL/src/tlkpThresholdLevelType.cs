using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    // tlkpThresholdLevelType
    [Table("tlkpThresholdLevelType")]
    public class tlkpThresholdLevelType
    {
        public tlkpThresholdLevelType()
        {
            // Starts the collection empty so rules can be added before any load.
            ThresholdRules = new HashSet<tblThresholdRule>();
        }

        [Key]
        public int lThresholdLevelTypeID { get; set; } // lThresholdLevelTypeID (Primary key)
        [StringLength(50)]
        public string? sThresholdLevelType { get; set; } // sThresholdLevelType (length: 50)
        /// <summary>
        /// Nullable, so code that orders by this value must handle levels that have none.
        /// </summary>
        public int? lImportance { get; set; } // lImportance
        [StringLength(1000)]
        public string? sComment { get; set; } // sComment (length: 1000)

        // Reverse navigation

        /// <summary>
        /// Child tblThresholdRules where [tblThresholdRule].[lThresholdLevelTypeID] point to this entity (FK_tblThresholdRule_tlkpThresholdLevelType)
        /// </summary>
        public ICollection<tblThresholdRule> ThresholdRules { get; set; } // tblThresholdRule.FK_tblThresholdRule_tlkpThresholdLevelType
    }

}
