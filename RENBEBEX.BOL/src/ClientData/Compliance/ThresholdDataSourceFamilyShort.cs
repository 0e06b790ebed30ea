using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// A data source family linked to a threshold, or one that is unselected and still free to
	/// pick.
	/// </summary>
	public class ThresholdDataSourceFamilyShort
    {
        public Nullable<int> lSourceGroupID { get; set; }
        public Nullable<int> lThresholdID { get; set; }
        public string sLongName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdDataSourceFamilyShort"/> class.
        /// </summary>
        /// <param name="pItem">List data source family result item.</param>
        public ThresholdDataSourceFamilyShort(ThresholdListDataSourceFamilyResult pItem)
        {
            lSourceGroupID = pItem.lSourceGroupID;
            lThresholdID = pItem.lThresholdID;
            sLongName = pItem.sLongName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdDataSourceFamilyShort"/> class.
        /// </summary>
        /// <param name="pItem">List data source family unselected result item.</param>
        public ThresholdDataSourceFamilyShort(ThresholdListDataSourceFamilyUnselectedResult pItem)
        {
            lSourceGroupID = pItem.lSourceGroupID;
            // A null threshold ID marks the family as unselected.
            lThresholdID = null;
            sLongName = pItem.sLongName;
        }
	}
}
