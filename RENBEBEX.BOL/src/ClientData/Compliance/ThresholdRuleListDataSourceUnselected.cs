using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// A data source that is not yet chosen for a rule, built from the shared data source list
	/// result.
	/// </summary>
	public class ThresholdRuleListDataSourceUnselected
    {
        public Nullable<int> lSourceID { get; set; }
        public string sName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRuleListDataSourceUnselected"/> class.
        /// </summary>
        /// <param name="pItem">List data source unselected result item.</param>
        public ThresholdRuleListDataSourceUnselected(DataSourcesListResult pItem)
    	{
			lSourceID = pItem.lSourceID;
			sName = pItem.sName;
		}
	}
}
