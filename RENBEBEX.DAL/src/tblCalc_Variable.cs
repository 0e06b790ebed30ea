/*
 * Entity linking a calculation to a variable and to a mapped variable ID, all three nullable.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblCalc_Variable
    {
        [Key]
        public int lCalcVariableID { get; set; }
        public Nullable<int> lCalcID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        public Nullable<int> lMappedVariableID { get; set; }
    }
}
