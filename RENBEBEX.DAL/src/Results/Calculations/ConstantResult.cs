/*
 * Holds one named constant with a double value. The name and comment start as "", and the update
 * fields are nullable.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class ConstantResult
    {
        public int lConstantID { get; set; }
        public string sConstantName { get; set; } = "";
        public double dValue { get; set; }
        public string sComment { get; set; } = "";
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
    }
}
