/*
 * Describes one parameter of a custom calculation type: its name, type code, object type, whether
 * it is required and its order. The class has no Table attribute, so its table name comes from
 * context configuration or convention.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblCustomCalculationType_Parameter
    {
        [Key]
        public int lCustomCalculationTypeParameterID { get; set; }
        public Nullable<int> lCustomCalculationTypeID { get; set; }
        [StringLength(50)]
        public string sParameterName { get; set; }
        public Nullable<int> lParameterType { get; set; }
        [StringLength(5)]
        public string sObjectType { get; set; }
        public Nullable<bool> bRequired { get; set; }
        public Nullable<int> lOrder { get; set; }
    }
}
