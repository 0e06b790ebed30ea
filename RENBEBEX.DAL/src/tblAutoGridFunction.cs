/*
 * Maps tblAutoGridFunction rows, each naming a stored procedure. A row also holds a description
 * and up to three parameter names, with nullable counts for used parameters and available limits.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblAutoGridFunction")]
    public class tblAutoGridFunction
    {
        [Key]
        public int lAutoGridFunctionID { get; set; }
        
        [StringLength(100)]
        public string sName { get; set; }
        
        [StringLength(200)]
        public string sStoredProcedure { get; set; }
        
        /// <summary>
        /// The column type is ntext, so no length limit applies here, unlike the
        /// StringLength-bounded text fields around it.
        /// </summary>
        [Column(TypeName="ntext")]
        public string sDescription { get; set; }
        
        /// <summary>
        /// Each of the three parameter names is limited to 100 characters and may be null.
        /// </summary>
        [StringLength(100)]
        public string sFirstParameter { get; set; }
        
        [StringLength(100)]
        public string sSecondParameter { get; set; }
        
        [StringLength(100)]
        public string sThirdParameter { get; set; }
        
        /// <summary>
        /// Nullable, so a missing count is null rather than 0.
        /// </summary>
        public Nullable<int> lUsedParameters { get; set; }
        
        public Nullable<int> lLimitsAvailable { get; set; }
    }
}
