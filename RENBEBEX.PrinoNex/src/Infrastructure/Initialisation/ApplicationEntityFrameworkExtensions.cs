/*
 * Registers the Gateway database context for SQL Server when a "Gateway" connection string is
 * configured; if there is none, nothing is registered and the collection is returned unchanged.
 */
using RENBEBEX.DAL.Gateway;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class ApplicationEntityFrameworkExtensions
    {
        public static IServiceCollection UseGateway(this IServiceCollection services, IConfiguration configuration)
        {
            string connectionString = configuration.GetConnectionString("Gateway");

            if(connectionString != null)
            {
                // The context is registered as transient and its options as scoped, so each
                // resolution gets a new context that shares the request's options.
                services.AddDbContext<GatewayContext>(options =>
                    options.UseSqlServer(connectionString, sqlOptions =>
                    {
                        // Commands may run for up to 360 seconds before they time out.
                        sqlOptions.CommandTimeout(360);
                    }),
                ServiceLifetime.Transient, ServiceLifetime.Scoped);
            }

            return services;
        }
    }
}
