using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// A sample type that is not yet chosen for a rule.
	/// </summary>
	public class ThresholdRule_ListSampleTypeUnselected
    {
        public Nullable<int> lSampleTypeID { get; set; }
        public string sSampleType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRule_ListSampleTypeUnselected"/> class.
        /// </summary>
        /// <param name="pItem">List sample type unselected result item.</param>
        public ThresholdRule_ListSampleTypeUnselected(usp_ThresholdRule_ListSampleTypeUnselected_Result pItem)
    	{
			lSampleTypeID = pItem.lSampleTypeID;
			sSampleType = pItem.sSampleType;
		}
	}
}
