/*
 * Registers Windows service hosting and eight hosted background workers, then returns the same
 * collection so further registrations can be chained.
 */
using RENBEBEX.MPService.Workers;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.MPService.Infrastructure.ServiceCollectionExtensions;

public static class BackgroundWorkerExtensions
{
	public static IServiceCollection AddBackgroundWorkers(this IServiceCollection services)
	{
		// enable windows based hosting
		services.AddWindowsService();

		// add the background workers
		services.AddHostedService<DatabaseWorker>();
		// The host starts hosted services in the order they are registered, so this order decides
		// which worker's startup runs first.
		services.AddHostedService<ProcessIntervalWorker>();
		services.AddHostedService<ProcessQueueWorker>();
		services.AddHostedService<ImporterWorker>();
		services.AddHostedService<EmailProcessorWorker>();
		services.AddHostedService<WebSiteUploadWorker>();
		services.AddHostedService<ScheduledImporterWorker>();
		services.AddHostedService<MaintenanceWorker>();

		return services;
	}
}
