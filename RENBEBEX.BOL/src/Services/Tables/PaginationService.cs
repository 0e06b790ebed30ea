using RENBEBEX.BOL.Interfaces.Services.Tables;
using System;

namespace RENBEBEX.BOL.Services.Tables
{
    public class PaginationService : IPaginationService
    {
        /// <inheritdoc />
        public long GetLastPageNumber(int pageSize, long totalRows) 
        {
            // Dividing as doubles lets Ceiling round up: 101 rows at 25 per page give 4.04, so 5
            // pages.
            var lastPageNumber = (long)Math.Ceiling(Convert.ToDouble(totalRows) / Convert.ToDouble(pageSize));

            // If the data is empty, we should set the last page to one.
            if (lastPageNumber == 0)
                lastPageNumber = 1;

            return lastPageNumber;
        }
    }
}
