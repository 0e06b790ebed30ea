/*
 * A subclass of DataDBContext that passes its options and database ID straight to the base
 * constructor.
 */
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    public class DataDBContextLongRunning : DataDBContext
    {
        public DataDBContextLongRunning(DbContextOptions options, int databaseId) : base(options, databaseId)
        {
        }
    }
}
