/*
 * Configures the web application on a Ninject-based startup base. ConfigureServices registers the
 * gateway, identity, error logging, localization, antiforgery, session, Swagger, bundling,
 * AutoMapper and MVC with four global filters. Configure then builds the request pipeline. Each
 * method reads the Settings section into its own AppSettings object, whose EnableSSL and EnableSSO
 * flags switch HTTPS redirection, HSTS, secure cookies and an extra SAML authorization
 * requirement.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Castle.DynamicLinqQueryBuilder;
using ElmahCore.Mvc;
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.PrinoNex.Infrastructure.FilterProviders;
using RENBEBEX.PrinoNex.Services.Infrastructure;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Serialization;
using Ninject.Web.AspNetCore;
using Ninject.Web.AspNetCore.Hosting;

namespace RENBEBEX.PrinoNex.Infrastructure;

public class Startup : AspNetCoreStartupBase
{
    public IConfiguration Configuration { get; }

    public Startup(IConfiguration configuration, IServiceProviderFactory<NinjectServiceProviderBuilder> providerFactory)
    : base(providerFactory)
    {
        Configuration = configuration;
    }

    public override void ConfigureServices(IServiceCollection services)
    {
        base.ConfigureServices(services);

		IAppSettings appSettings = Configuration.GetSection("Settings").Get<AppSettings>();

        services.UseGateway(Configuration);
        services.AddIdentity(Configuration);

        services.AddErrorLogging(appSettings);

			services.ConfigureLocalization();

			// Antiforgery reads the request token from the X-XSRF-TOKEN header and does not add
			// its own X-Frame-Options header to responses.
			services.AddAntiforgery(options => {
			options.HeaderName = "X-XSRF-TOKEN";
            options.SuppressXFrameOptionsHeader = true;
        });

        services.AddSingleton<ImpersonationTrackingService>();

		// Resolving the registered singleton makes the hosted service and injected consumers share
		// one ImpersonationTrackingService instance instead of creating two.
		services.AddHostedService(provider => provider.GetRequiredService<ImpersonationTrackingService>());

		services.AddSingleton<IFilterProvider, ConditionalFilterProvider>();

		// Global filters run for every controller action. AutoValidateAntiforgeryToken demands a
		// valid token on unsafe methods such as POST, but not on GET, HEAD, OPTIONS or TRACE.
		services.AddControllersWithViews(options => {
			options.Filters.Add<SettingsCookieFilterAttribute>();
			options.Filters.Add<AutoValidateAntiforgeryTokenAttribute>();
			options.Filters.Add<XsrfTokenFilterAttribute>();
			options.Filters.Add<ImpersonationTrackingAttribute>();
		})
			.AddNewtonsoftJson(config => {
				// JSON uses camelCase names, so a property FilterId serialises as filterId.
				config.SerializerSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
			})
			.AddViewLocalization()
			.AddDataAnnotationsLocalization();

		services.ConfigureSession();
		services.AddEndpointsApiExplorer();
		services.AddSwaggerGen();

		BundleConfig.ConfigureBundles(services);

		// AutoMapper profiles are scanned only from assemblies already loaded into the AppDomain
		// at this point.
		services.AddAutoMapper(AppDomain.CurrentDomain.GetAssemblies());
	}

	public override void Configure(IApplicationBuilder app)
	{
		IWebHostEnvironment env = app.ApplicationServices.GetRequiredService<IWebHostEnvironment>();

		if (!env.IsDevelopment())
		{
			app.UseExceptionHandler("/Error");
			// Outside development, a bodiless error status re-runs the /Error path; a 404, for
			// example, re-executes as /Error?code=404.
			app.UseStatusCodePagesWithReExecute("/Error", "?code={0}");
		}

		IAppSettings appSettings = Configuration.GetSection("Settings").Get<AppSettings>();

		if (appSettings.EnableSSL)
		{
			app.UseHttpsRedirection();
			app.UseHsts();
		}

		// Cookies are forced Secure only when SSL is enabled, and SameSite is raised to at least
		// Lax.
		app.UseCookiePolicy(new CookiePolicyOptions() {
			Secure = appSettings.EnableSSL ? CookieSecurePolicy.Always : CookieSecurePolicy.None,
			MinimumSameSitePolicy = SameSiteMode.Lax,
		});

		app.UseFieldRewriteRules();

		// The header is set before calling the next component, while the response can still
		// change, so responses from later components, static files included, carry it.
		app.Use(async (context, next) => {
			context.Response.Headers.Server = "Unknown";
			await next().ConfigureAwait(false);
		});

		app.UseWebOptimizer();
		app.UseStaticFiles();

		// UseRouting must precede UseAuthorization, and UseAuthorization must precede
		// UseEndpoints, for endpoint authorization metadata to take effect.
		app.UseRouting();

		app.ConfigureSession(Configuration);

		app.UseIdentity(appSettings);
		app.UseAuthentication();
		app.UseAuthorization();
		app.UseElmah();

		if (env.IsDevelopment())
		{
			app.UseElmahExceptionPage();
			app.UseSwagger();
			app.UseSwaggerUI();
		}

		app.UseLocalization();

		app.UseCookieHandler();

		app.UseMiddlewareSetup(appSettings);

		// Every controller endpoint needs an authenticated user through a default
		// AuthorizeAttribute, plus SamlLoginAuthorizeAttribute when SSO is on; Razor Pages get
		// neither requirement here.
		app.UseEndpoints(endpoints => {
			var authorizationItems = new List<IAuthorizeData>
			{
				new AuthorizeAttribute()
			};
			if(appSettings.EnableSSO) 
			{
				authorizationItems.Add(new SamlLoginAuthorizeAttribute());
			}

			endpoints.MapRazorPages();
			endpoints.MapControllers()
				.RequireAuthorization(authorizationItems.ToArray());
		});
	}
}
