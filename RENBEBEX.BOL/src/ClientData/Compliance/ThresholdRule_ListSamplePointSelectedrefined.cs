/*
 * Copies one row of the refined selected-sample-point query into a plain object. The row gives a
 * sample point ID and long name, plus a filter sample point ID and a comparison sample point ID.
 * It also carries the two extra long names sLongNamef and sLongNamec. Each value is taken over
 * unchanged, and nulls stay null.
 */
using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	public class ThresholdRule_ListSamplePointSelectedrefined
    {
        public Nullable<int> lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public Nullable<int> lFilterSamplePointID { get; set; }
        public Nullable<int> lComparisonSamplePointID { get; set; }
        public string sLongNamef { get; set; }
        public string sLongNamec { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRule_ListSamplePointSelectedrefined"/> class.
        /// </summary>
        /// <param name="pItem">List sample point selected refined result item.</param>
        public ThresholdRule_ListSamplePointSelectedrefined(usp_ThresholdRule_ListSamplePointSelectedRefined_Result pItem)
        {
            lSamplePointID = pItem.lSamplePointID;
            sLongName = pItem.sLongName;
            lFilterSamplePointID = pItem.lFilterSamplePointID;
            lComparisonSamplePointID = pItem.lComparisonSamplePointID;
            sLongNamef = pItem.sLongNamef;
            sLongNamec = pItem.sLongNamec;
        }
    }
}
