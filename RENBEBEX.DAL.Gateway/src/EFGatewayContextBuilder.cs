/*
 * Builds a SQL Server GatewayContext from a given connection string, or from the configured
 * "Gateway" one, and appends MultipleActiveResultSets=True when the string lacks that key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace RENBEBEX.DAL.Gateway
{
	public class EFGatewayContextBuilder
	{
		const string GatewayConnectionStringKey = "Gateway";
		const string MultipleResultSets = "MultipleActiveResultSets";
		const string GatewayMultipleResultSets = "MultipleActiveResultSets=True;";

		readonly IConfiguration _configuration;

		public EFGatewayContextBuilder(IConfiguration configuration)
		{
			_configuration = configuration;
		}

		public GatewayContext Build(string gatewayConnectionString = "")
		{
			var connString = gatewayConnectionString;

			// Both null and the default empty string fall back to configuration.
			if (string.IsNullOrEmpty(connString))
			{
				connString = _configuration.GetConnectionString(GatewayConnectionStringKey);
			}

			// multiple result sets are needed for some procedures
			if (!(connString.Contains(MultipleResultSets)))
			{
				// Adds a separator first, so "Server=x" becomes
				// "Server=x;MultipleActiveResultSets=True;".
				if (!(connString.EndsWith(";")))
				{
					connString += ";";
				}

				connString += GatewayMultipleResultSets;
			}

			var optionsBuilder = new DbContextOptionsBuilder<GatewayContext>()
				.UseSqlServer(connString);

			return new GatewayContext(optionsBuilder.Options);
		}
	}
}
