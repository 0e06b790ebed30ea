using System.Linq;
using System.Web;

namespace RENBEBEX.BOL.ClientData.Importer
{
    /// <summary>
    /// Import preview get JSON row item for import in JSON format from object DataSet
    /// </summary>
    public class DataTable_RowDetails
    {
        /// <summary>
        /// Status of one preview row.
        /// </summary>
        public long lStatusID;
    }
}
