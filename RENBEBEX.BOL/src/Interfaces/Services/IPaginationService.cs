namespace RENBEBEX.BOL.Interfaces.Services
{
    /// <summary>
    /// Works out paging bounds.
    /// </summary>
    public interface IPaginationService
    {
        /// <summary>
        /// Gets the last page number possible.
        /// </summary>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="totalRows">The total rows.</param>
        long GetLastPageNumber(int pageSize, long totalRows);
    }
}
