/*
 * Entity holding one parameter value for a calculation, with separate nullable columns for a
 * string, int, double, date and bool. A row can carry its value in whichever typed column fits.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblCalc_ParameterValue
    {
        [Key]
        public int lCalcParameterValueID { get; set; }
        public Nullable<int> lCalcID { get; set; }
        public Nullable<int> lCustomCalculationTypeParameterID { get; set; }
        [StringLength(200)]
        public string sValue { get; set; }
        public Nullable<int> lValue { get; set; }
        public Nullable<double> dValue { get; set; }
        public Nullable<System.DateTime> dtValue { get; set; }
        public Nullable<bool> bValue { get; set; }
    }
}
