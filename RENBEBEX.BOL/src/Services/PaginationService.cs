/*
 * Works out how many pages a row count needs at a given page size.
 */
using RENBEBEX.BOL.Interfaces.Services;
using System;
namespace RENBEBEX.BOL.Services
{
    public class PaginationService : IPaginationService
    {
        public long GetLastPageNumber(int pageSize, long totalRows)
        {
            long pages = (long)Math.Ceiling(Convert.ToDouble(totalRows) / Convert.ToDouble(pageSize));
            // Example: 0 rows gives 0 pages, which is raised to 1; 45 rows at size 20 gives 2.25,
            // rounded up to 3.
            if (pages == 0) { pages = 1; }

            return pages;
        }
    }
}
