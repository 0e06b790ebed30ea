/*
 * Declares computation of the last page number from page size and total row count.
 */
namespace RENBEBEX.BOL.Interfaces.Services.Tables;

public interface IPaginationService
{
    long GetLastPageNumber(int pageSize, long totalRows);
}
