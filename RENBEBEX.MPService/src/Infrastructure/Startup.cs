using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.DAL.Gateway.Repositories;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Infrastructure.Filters;
using RENBEBEX.MPService.Infrastructure.ServiceCollectionExtensions;
using RENBEBEX.MPService.Services.Hubs;
using RENBEBEX.MPService.Workers;
using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.CookiePolicy;
using ElmahCore.Mvc;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.MPService.Infrastructure;

/// <summary>
/// Registers services and builds the request pipeline; the order of middleware in Configure
/// matters.
/// </summary>
[ExcludeFromCodeCoverage]
public class Startup
{
	public void ConfigureServices(IServiceCollection services)
	{
		// configure Data Protection
		services.AddProtection();

		// add error logging
		services.AddErrorLogging();

		// add Antiforgery
		services.AddAntiforgery(options =>
		{
			options.Cookie.Name = ConfigurationSettings.AntiForgeryCookie;
			options.HeaderName = ConfigurationSettings.XSRFHeader;
			// The antiforgery system will not add an X-Frame-Options header of its own.
			options.SuppressXFrameOptionsHeader = true;
		});

		// register our controllers
		services.AddControllersWithViews(options =>
		{
			// Every unsafe HTTP method on controllers needs a valid antiforgery token, read from
			// the header set above or from the form.
			options.Filters.Add<AutoValidateAntiforgeryTokenAttribute>();
			options.Filters.Add<XSRFTokenFilterAttribute>();
		}).AddNewtonsoftJson(config =>
		{
			// JSON goes out in camelCase, so the web client must use camelCase property names.
			config.SerializerSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
		});

		// add background workers
		services.AddBackgroundWorkers();

		// register our mapping profiles
		services.AddAutoMapper(cfg =>
		{
			// Profiles are scanned from this assembly and both repository assemblies; a profile
			// placed elsewhere is not registered.
		}, typeof(Startup).Assembly, typeof(DAL.Gateway.Repositories.BaseRepository).Assembly, typeof(DAL.Repositories.BaseRepository).Assembly);

		// register our SignalR hub to use SignalR
		services.AddSignalR();

		// add dependencies
		services.AddDependencyMappings();
	}
	
	public void Configure(IApplicationBuilder app, ConfigurationSettings settings)
	{
		// if it's not https, no adjustment is needed
		if (settings.IsHttps)
		{
			app.UseCookiePolicy(new CookiePolicyOptions
			{
				// tests revealed that most browsers will pitch a fit if specified cookies are not secure (including JWT, Antiforgery, etc)
				// but it will fallback to the default based upon the page instead so we force it here
				// we explicitly only do it for https, so localhost development is not affected
				Secure = CookieSecurePolicy.Always
			});

			// and ensure our call is https and always set the HSTS header
			app.UseHttpsRedirection();
			// HSTS makes browsers insist on https for this host later, so it is only sent when
			// https is configured.
			app.UseHsts();
		}
		else
		{
			// The default policy leaves the Secure flag to each cookie, so plain http on localhost
			// still works.
			app.UseCookiePolicy();
		}

		// configure to use UI files
		app.UseStaticFiles();
		// Authentication and authorization must sit between routing and endpoints to see the
		// selected endpoint.
		app.UseRouting();

		app.UseAuthentication();
		app.UseAuthorization();

		// use Elmah error logging
		app.UseElmah();

		app.UseEndpoints(endpoints =>
		{
			// register the hub via the endpoints
			endpoints.MapHub<NotificationHub>("/notify");

			endpoints.MapControllers();
			// Paths matched by nothing else serve index.html, so client-side routes survive a page
			// reload.
			endpoints.MapFallbackToFile("index.html");
		});
	}
}
