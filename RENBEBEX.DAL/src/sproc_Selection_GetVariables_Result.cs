/*
 * A variable record. It holds names, update fields, optional less-than multiplier and physical
 * range, a required unit identifier, optional decimal places, comment, deletion and preset flags,
 * CAS number text, five user-defined strings, optional key, type and status, and a trailing
 * optional selection order.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_Selection_GetVariables_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// dLessThanMultiplier, dPhysicalMin and dPhysicalMax are nullable doubles, so either range
        /// bound can be missing independently of the other.
        /// </summary>
        public Nullable<double> dLessThanMultiplier { get; set; }
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        /// <summary>
        /// Plain int, so an unset unit reads 0 rather than null.
        /// </summary>
        public int lUnitID { get; set; }
        /// <summary>
        /// Nullable, so an absent precision is null and callers choose their own default.
        /// </summary>
        public Nullable<int> lDecimalPlaces { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        /// <summary>
        /// Two orderings exist: the nullable lOrder here and lSelectionOrder at the end; they are
        /// separate values.
        /// </summary>
        public Nullable<int> lOrder { get; set; }
        public bool bPreset { get; set; }
        public string sCASNumber { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public Nullable<bool> bKey { get; set; }
        /// <summary>
        /// Nullable, so a variable without a type carries null.
        /// </summary>
        public Nullable<int> iVariableTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        /// <summary>
        /// Nullable, so variables with no selection position read null.
        /// </summary>
        public Nullable<int> lSelectionOrder { get; set; }
    }
}
