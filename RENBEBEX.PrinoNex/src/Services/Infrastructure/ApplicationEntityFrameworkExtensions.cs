/*
 * Registers GatewayContext with Entity Framework Core on SQL Server, using the connection string
 * named Gateway from configuration.
 */
using RENBEBEX.DAL.Gateway;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public static class ApplicationEntityFrameworkExtensions
    {
        public static IServiceCollection UseGateway(this IServiceCollection services, IConfiguration configuration)
        {
            var connectionString = configuration.GetConnectionString("Gateway");
            // Commands get 360 seconds before they time out. The context is transient, so each
            // resolution gets a new instance, while its options are scoped.
            services.AddDbContext<GatewayContext>(options =>
            {
                options.UseSqlServer(connectionString, sqlOptions =>
                {
                    sqlOptions.CommandTimeout(360);
                });
            }, ServiceLifetime.Transient, ServiceLifetime.Scoped);
            return services;
        }
    }
}
