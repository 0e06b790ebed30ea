using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
   /// <summary>
   /// Read-only projection of one threshold history row, keeping the update time both as a value
   /// and as ready-made display text.
   /// </summary>
   public class ThresholdHistoryShort
    {
        public Nullable<int> lThresholdHistoryID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string stUpdate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdHistoryShort"/> class.
        /// </summary>
        /// <param name="pItem">List threshold histories result item.</param>
        public ThresholdHistoryShort(sp_ListThresholdHistory_Result pItem)
        {
            lThresholdHistoryID = pItem.lThresholdHistoryID;
            dtUpdate = pItem.dtUpdate;
            // Uses the current culture's default format, and a null dtUpdate gives an empty string
            // rather than throwing.
            stUpdate = dtUpdate.ToString();
        }
    }
}
