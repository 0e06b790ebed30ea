using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// A data qualifier that is not yet selected for a rule, kept as a code with its description.
	/// </summary>
	public class ThresholdRule_ListDataQualifierUnselected
    {
        public string sDataQualifier { get; set; }
        public string sDescription { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRule_ListDataQualifierUnselected"/> class.
        /// </summary>
        /// <param name="pItem">List data qualifier unselected result item.</param>
        public ThresholdRule_ListDataQualifierUnselected(usp_ThresholdRule_ListDataQualifierUnselected_Result pItem)
        {
            sDataQualifier = pItem.sDataQualifier;
            sDescription = pItem.sDescription;
        }
	}
}
