/*
 * Entity linking a calculation ID to a suite ID, where either side may be null.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblCalc_Suite
    {
        [Key]
        public int lCalcSuiteID { get; set; }
        public Nullable<int> lCalcID { get; set; }
        public Nullable<int> lSuiteID { get; set; }
    }
}
