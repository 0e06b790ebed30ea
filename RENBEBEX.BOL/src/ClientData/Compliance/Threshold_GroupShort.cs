using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// A group linked to a threshold, or, from the unselected result, a candidate group with no
	/// threshold.
	/// </summary>
	public class Threshold_GroupShort
    {
        public Nullable<int> lThresholdID { get; set; }
        public Nullable<int> lGroupID { get; set; }
        public string sLongName { get; set; }

	    /// <summary>
	    /// Initializes a new instance of the <see cref="Threshold_GroupShort"/> class.
	    /// </summary>
	    /// <param name="pItem">List group result item.</param>
	    public Threshold_GroupShort(usp_Threshold_ListGroup_Result pItem)
	    {
            lThresholdID = pItem.lThresholdID;
            sLongName = pItem.sLongName;
            lGroupID = pItem.lGroupID;
        }

	    /// <summary>
	    /// Initializes a new instance of the <see cref="Threshold_GroupShort"/> class.
	    /// </summary>
	    /// <param name="pItem">List group unselected result item.</param>
	    public Threshold_GroupShort(usp_Threshold_ListGroupUnselected_Result pItem)
	    {
	        // A null lThresholdID is what tells an unselected group apart from a selected one.
	        lThresholdID = null;
	        sLongName = pItem.sLongName;
	        lGroupID = pItem.lGroupID;
	    }
	}
}
