/*
 * Holds one aggregate definition row. Most members are nullable, but bActive, bDeleted, bPreset,
 * ySaveOption and yHistoryOption are not, so those read as false or 0 when unset.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class sp_List_Aggregate_Result
    {

        public int lAggregateID { get; set; }

        public string sAggName { get; set; }

        /// <summary>
        /// yFunction and yFreq are nullable bytes, so each holds 0 to 255 or null.
        /// </summary>
        public Nullable<byte> yFunction { get; set; }

        public Nullable<System.DateTime> dtFrom { get; set; }

        public Nullable<System.DateTime> dtTo { get; set; }

        public Nullable<byte> yFreq { get; set; }

        public Nullable<int> lVariableID { get; set; }

        public Nullable<int> lTargetVariableID { get; set; }

        public Nullable<byte> yCycle { get; set; }

        public Nullable<byte> yCycleFrom { get; set; }

        public Nullable<byte> yCycleTo { get; set; }

        public bool bActive { get; set; }

        public Nullable<int> lTargetSourceID { get; set; }

        public Nullable<int> lUpdateUserID { get; set; }

        public Nullable<System.DateTime> dtLastUpdate { get; set; }

        public string sDescription { get; set; }

        public bool bDeleted { get; set; }

        public bool bPreset { get; set; }

        /// <summary>
        /// ySaveOption and yHistoryOption are non-nullable bytes, so an unset option reads as 0.
        /// </summary>
        public byte ySaveOption { get; set; }

        public byte yHistoryOption { get; set; }

        public Nullable<int> lDecimalPlaces { get; set; }

        public Nullable<byte> lStatusID { get; set; }

        /// <summary>
        /// dValue is a nullable double, so no value stays distinct from 0.
        /// </summary>
        public Nullable<double> dValue { get; set; }

    }
}
