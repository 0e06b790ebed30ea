/*
 * Reduces a data source to its nullable ID and its name; the two constructors copy the same pair
 * from two different query result types.
 */
using RENBEBEX.DAL.Results.DataSources;

namespace RENBEBEX.BOL.ClientData.DataSources
{
    public class DataSourceShort
    {
        /// <summary>
        /// Leaves ID and name null.
        /// </summary>
        public DataSourceShort()
        {

        }
        public DataSourceShort(DataSourceFamilySourceResult pItem)
        {
            this.ID = pItem.lSourceId;
            this.sName = pItem.sName;
        }

        public DataSourceShort(DataSourceListSelectedResult pItem)
        {
            this.ID = pItem.lSourceID;
            this.sName = pItem.sName;
        }

        public int? ID { get; set; }
        public string sName { get; set; }
    }
}
