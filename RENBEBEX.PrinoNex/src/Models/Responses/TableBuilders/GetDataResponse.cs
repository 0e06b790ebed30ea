using System.Globalization;

namespace RENBEBEX.PrinoNex.Models.Responses.TableBuilders
{
    /// <summary>
    /// One page of table data as rows of cells.
    /// </summary>
    public class GetDataResponse
    {
        public ICollection<ICollection<object>> Data { get; } = new List<ICollection<object>>();

        /// <summary>
        /// The total row count is read from the last cell of the last row, so every row must end
        /// with that count. For example, a final row of [.., 250] gives 250.
        /// </summary>
        public long TotalRows
        {
            get
            {
                //Get the final column of the last row, that is the row count for the entire data not just this portion
                if (Data.Count > 0)
                    return Convert.ToInt64(Data.Last().Last(), CultureInfo.InvariantCulture);
                else
                    return 0;
            }
        }
    }
}
