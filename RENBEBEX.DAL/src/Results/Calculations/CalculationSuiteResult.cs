/*
 * Holds one calculation suite row. lStatusID is a byte, and dtUpdate is not nullable, so an unset
 * value reads as DateTime.MinValue.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class CalculationSuiteResult
    {
        public int lCalcSuiteID { get; set; }
        public string sName { get; set; }
        public int lUpdateUserID { get; set; }
        public DateTime dtUpdate { get; set; }
        public string sUpdateUser { get; set; }
        public string sComment { get; set; }
        public byte lStatusID { get; set; }
        public bool bDeleted { get; set; }
    }
}
