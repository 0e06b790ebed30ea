/*
 * Holds one factor row. lStatusID is a byte, and dtUpdate is nullable, while lUpdateUserID
 * defaults to 0 when unset.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class FactorResult
    {
        public int lFactorID { get; set; }
        public string sFactorName { get; set; }
        public int lUpdateUserID { get; set; }
        public string sObjectFilter { get; set; }
        public DateTime? dtUpdate { get; set; }
        public string sComment { get; set; }
        public byte lStatusID { get; set; }
        public bool bDeleted { get; set; }
    }
}
