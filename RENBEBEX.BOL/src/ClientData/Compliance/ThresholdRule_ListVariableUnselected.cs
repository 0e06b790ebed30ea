using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// A variable that is not yet chosen, carrying its unit for display.
	/// </summary>
	public class ThresholdRule_ListVariableUnselected
    {
        public Nullable<int> lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sUnit { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRule_ListVariableUnselected"/> class.
        /// </summary>
        /// <param name="pItem">List variable unselected result item.</param>
        public ThresholdRule_ListVariableUnselected(usp_ThresholdRule_ListVariableUnselected_Result pItem)
    	{
			lVariableID = pItem.lVariableID;
			sLongName = pItem.sLongName;
			sUnit = pItem.sUnit;
		}
	}
}
