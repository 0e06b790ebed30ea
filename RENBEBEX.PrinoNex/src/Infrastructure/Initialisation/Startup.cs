/*
 * Registers the application's services and builds its HTTP request pipeline on top of a
 * Ninject-backed startup base. ConfigureServices and Configure each bind the "Settings" section to
 * AppSettings separately. When that section is missing, error logging, identity and middleware
 * setup are skipped, and SSL and SSO behave as if switched off. Configure adds routing before
 * session, identity, authentication and authorization, and maps endpoints last with a default
 * authorization requirement on controllers.
 */
using Ninject.Web.AspNetCore;
using Ninject.Web.AspNetCore.Hosting;
using Ninject.Web.Common;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Infrastructure.Initialisation.Validations;
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using ElmahCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection.Extensions;
using WebOptimizer;
using RENBEBEX.PrinoNex.Attributes.Authorization;
using RENBEBEX.PrinoNex.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.PrinoNex.Services.Security;
using RENBEBEX.PrinoNex.Infrastructure.FilterProviders;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation;

public class Startup : AspNetCoreStartupBase
{
	public IConfiguration Configuration { get; }

	public Startup(
		IConfiguration configuration,
		IServiceProviderFactory<NinjectServiceProviderBuilder> providerFactory) : base(providerFactory)
	{
		Configuration = configuration;
	}

	public override void ConfigureServices(IServiceCollection services)
	{
		base.ConfigureServices(services);

		// Get returns null when the "Settings" section is absent, which is why each
		// settings-dependent step below checks for null.
		IAppSettings? appSettings = Configuration.GetSection("Settings").Get<AppSettings>();

		// This is an extension method to set up the infrastructure for the application's data access
		services.UseGateway(Configuration);

		// This is an extension method to set up identity (authentication/authorization) customisation for the application
		services.AddIdentity(Configuration);

		// This is an extension method to set up error logging for the application
		if (appSettings != null)
		{
			services.AddErrorLogging(appSettings);
		}

		services.ConfigureLocalization();

		services.ConfigureApplicationCookie(options =>
		{
			options.Cookie.Name = "APPLICATION-TOKEN";
		});

		services.AddAntiforgery(options =>
		{
			options.Cookie.Name = "AF-TOKEN";
			options.HeaderName = "X-XSRF-TOKEN";
			options.SuppressXFrameOptionsHeader = true;
		});

		// Registering the singleton first and resolving the hosted service from it means the
		// background service and every consumer of ImpersonationTrackingService share one
		// instance. AddHostedService<T>() alone would create a separate one.
		services.AddSingleton<ImpersonationTrackingService>();
		services.AddHostedService(provider => provider.GetRequiredService<ImpersonationTrackingService>());

		// Adds this provider alongside MVC's default one. It attaches ConvertUnixNewLineAttribute
		// globally to POST, PATCH and PUT requests under /api.
		services.AddSingleton<IFilterProvider, ConditionalFilterProvider>();

		// Display multi-lingual messages based on user browser's culture settings
		services.AddControllersWithViews(options =>
			{
				options.Filters.Add<SettingsCookieFilterAttribute>();
				options.Filters.Add<XsrfTokenAuthorizationFilterAttribute>();
				options.Filters.Add<XsrfTokenFilterAttribute>();
				options.Filters.Add<ImpersonationTrackingAttribute>();
			})
			.AddNewtonsoftJson(config =>
			{
				// JSON responses use camelCase property names, so a property named OrderId
				// serialises as "orderId".
				config.SerializerSettings.ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver();
			})
			.AddViewLocalization()
			.AddDataAnnotationsLocalization();

		services.ConfigureSession();

		services.AddEndpointsApiExplorer();
		services.AddSwaggerGen();
		BundleConfig.ConfigureBundles(services);
		// what the views inject (Views/DataEntry/Index.cshtml)
		services.AddSingleton<Utility.ApplicationConfiguration>();
		services.AddSingleton<Utility.IViewBagProvider, Utility.ViewBagProvider>();

		// The configuration is empty. Profiles come only from assemblies already loaded into the
		// AppDomain at this point.
		services.AddAutoMapper(cfg =>
		{
		}, AppDomain.CurrentDomain.GetAssemblies());
	}

	public override void Configure(IApplicationBuilder app)
	{
		IWebHostEnvironment env = app.ApplicationServices.GetRequiredService<IWebHostEnvironment>();

		if (!env.IsDevelopment())
		{
			// Outside development, unhandled exceptions and error status codes both re-execute
			// /Error. For status codes the code is passed in the query, such as ?code=404.
			app.UseExceptionHandler("/Error");
			app.UseStatusCodePagesWithReExecute("/Error", "?code={0}");
		}

		var appSettings = Configuration.GetSection("Settings").Get<AppSettings>();
		if (appSettings != null && appSettings.EnableSSL == true)
		{
			app.UseHttpsRedirection();
		}

		// With EnableSSL true and forms login, cookies get Secure=Always and SameSite=Strict.
		// Windows authentication lowers SameSite to Lax, and without SSL cookies are not forced
		// secure.
		app.UseCookiePolicy(new CookiePolicyOptions
		{
			Secure = appSettings != null && appSettings.EnableSSL == true ? CookieSecurePolicy.Always : CookieSecurePolicy.None,
			MinimumSameSitePolicy = (appSettings != null && appSettings.AuthenticationMode == RENBEBEX.BOL.Domain.Enums.Security.AuthenticationMode.WindowsAuthentication) ? SameSiteMode.Lax : SameSiteMode.Strict
		});

		app.UseMiddleware<ResponseHeaderHandler>();

		app.UseFieldRewriteRules();

		app.UseWebOptimizer();

		app.UseStaticFiles();

		// Routing must precede authentication and authorization so that UseAuthorization can see
		// the endpoint's authorization metadata added in UseEndpoints.
		app.UseRouting();

		app.ConfigureSession(Configuration);

		if (appSettings != null)
		{
			app.UseIdentity(appSettings);
		}

		app.UseAuthentication();
		app.UseAuthorization();

		app.UseElmah();

		if (env.IsDevelopment())
		{
			app.UseElmahExceptionPage();
		}

		app.UseLocalization();
		app.UseDynamicScript();
		app.UseUserPersonalSettingsCultureHandler();
		app.UseCookieHandler();

		if (appSettings != null)
		{
			app.UseMiddlewareSetup(appSettings);
		}

		app.UseEndpoints(endpoints =>
		{
			var globalAuthorizeAttribute = new List<IAuthorizeData>();
			globalAuthorizeAttribute.Add(new AuthorizeAttribute());
			// Every entry must be satisfied, so with SSO enabled requests need both an
			// authenticated user and the SAML login check.
			if (appSettings != null && appSettings.EnableSSO == true)
			{
				globalAuthorizeAttribute.Add(new SamlLoginAuthorizeAttribute());
			}

			endpoints.MapRazorPages();
			endpoints.MapControllers().RequireAuthorization(globalAuthorizeAttribute.ToArray());
		});
	}
}
