/*
 * Holds one factor value for an optional object and date. The class has no Table attribute, so its
 * table name comes from context configuration or convention, and lFactorID has no navigation.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class tblFactor_Value
    {
        [Key]
        public int lFactorValueID { get; set; }
        public int lFactorID { get; set; }
        public Nullable<int> lObjectID { get; set; }
        public Nullable<double> dFactor { get; set; }
        public Nullable<System.DateTime> dtDate { get; set; }
    }
}
