/*
 * Declares one asynchronous query that returns import summary items for the period from fromDate
 * to toDate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Importing;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Importing
{
    public interface IImportSummaryRepository
    {
        Task<IEnumerable<ImportSummaryItem>> GetAsync(DateTime fromDate, DateTime toDate);
    }
}
