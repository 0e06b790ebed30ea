using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// A sample point that is not yet chosen for a rule.
	/// </summary>
	public class ThresholdRule_ListSamplePointUnselected
    {
        public Nullable<int> lSamplePointID { get; set; }
        public string sLongName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRule_ListSamplePointUnselected"/> class.
        /// </summary>
        /// <param name="pItem">List sample point unselected result item.</param>
        public ThresholdRule_ListSamplePointUnselected(usp_ThresholdRule_ListSamplePointUnselected_Result pItem)
    	{
			lSamplePointID = pItem.lSamplePointID;
			sLongName = pItem.sLongName;
		}
	}
}
