/*
 * Contexts built from a connection string let each command run for up to 3600 seconds, one hour.
 */
namespace RENBEBEX.DAL
{
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;
	
	public class MPCurrentDB : MPEntities
	{
		public MPCurrentDB(string connectionString) : base(connectionString)
		{
			((IObjectContextAdapter)this).ObjectContext.CommandTimeout = 3600;
		}
		public MPCurrentDB() : base("UNIT_TEST_STRING_ONLY")
		{
		}

	}
}
