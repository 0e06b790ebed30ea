/*
 * Combines a parameter definition (name, type, object type, required flag and order) with an
 * optional stored value for one calculation. The definition members are non-nullable.
 * lCalcParameterValueId, lCalcID and every value member are nullable, so a definition without a
 * stored value can be held with all of them null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationParameterValueResult
    {
        [Column("lCustomCalculationTypeParameterId")]
        public int lCustomCalculationTypeParameterId { get; set; }
        [Column("lCustomCalculationTypeId")]
        public int lCustomCalculationTypeId { get; set; }
        [Column("sParameterName")]
        public string sParameterName { get; set; }
        [Column("lParameterType")]
        public int lParameterType { get; set; }
        [Column("sObjectType")]
        public string sObjectType { get; set; }
        [Column("bRequired")]
        public bool bRequired { get; set; }
        [Column("lOrder")]
        public int lOrder { get; set; }
        [Column("lCalcParameterValueId")]
        public int? lCalcParameterValueId { get; set; }
        [Column("lCalcID")]
        public int? lCalcID { get; set; }
        /// <summary>
        /// The value can sit in sValue, lValue, dValue, dtValue or bValue. Nothing in this class
        /// ties any of them to lParameterType or makes sure that only one is set.
        /// </summary>
        [Column("sValue")]
        public string? sValue { get; set; }
        [Column("lValue")]
        public int? lValue { get; set; }
        [Column("dValue")]
        public double? dValue { get; set; }
        [Column("dtValue")]
        public DateTime? dtValue { get; set; }
        [Column("bValue")]
        public bool? bValue { get; set; }
        [Column("lObjectTypeId")]
        public int? lObjectTypeId { get; set; }
    }
}
