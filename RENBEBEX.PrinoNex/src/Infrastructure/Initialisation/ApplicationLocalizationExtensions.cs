/*
 * Sets up request localization: a fixed list of supported cultures, an en-GB default, an ordered
 * chain of culture providers and a resource folder for localized strings. UseLocalization applies
 * the culture to each request, then sends every request whose path ends in ".translations" to
 * TranslationsMiddlewareResultHandler in a separate branch.
 */
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using RENBEBEX.PrinoNex.Infrastructure.RequestCultureProviders;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Localization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using System.Collections.Generic;
using System.Globalization;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
	public static class ApplicationLocalizationExtensions
	{
		/// <summary>
		/// One array serves as both the formatting and the UI culture list, so both always hold the
		/// same cultures.
		/// </summary>
		private static CultureInfo[] _supportedCultures = new[]
		{
			new CultureInfo("el"),
			new CultureInfo("en-GB"),
			new CultureInfo("en-CA"),
			new CultureInfo("en-US"),
			new CultureInfo("es"),
			new CultureInfo("fi"),
			new CultureInfo("fr"),
			new CultureInfo("hi"),
			new CultureInfo("hu"),
			new CultureInfo("ja"),
			new CultureInfo("km-KH"),
			new CultureInfo("lo-LA"),
			new CultureInfo("lt"),
			new CultureInfo("nl"),
			new CultureInfo("no"),
			new CultureInfo("pl-PL"),
			new CultureInfo("pt"),
			new CultureInfo("ru"),
			new CultureInfo("sv"),
			new CultureInfo("tr"),
			new CultureInfo("vi-VN"),
			new CultureInfo("zh-CHS")
		};

		public static IServiceCollection ConfigureLocalization(this IServiceCollection services)
		{
			services.Configure<RequestLocalizationOptions>(options =>
			{
				// Used when no provider below returns a supported culture.
				options.DefaultRequestCulture = new RequestCulture("en-GB");
				options.SupportedCultures = _supportedCultures;
				options.SupportedUICultures = _supportedCultures;
				options.ApplyCurrentCultureToResponseHeaders = true;
				// The middleware tries providers in this order and takes the first result naming a
				// supported culture, so a query string value beats user settings, the
				// CULTURE-TOKEN cookie, the override provider and the Accept-Language header.
				options.RequestCultureProviders = new List<IRequestCultureProvider>
				{
					new QueryStringRequestCultureProvider(),
					new UserPersonalSettingsRequestCultureProvider(),
					new CookieRequestCultureProvider()
					{
						CookieName = "CULTURE-TOKEN"
					},
					new OverrideCultureProvider(),
					new AcceptLanguageHeaderRequestCultureProvider()
				};
			});

			services.AddLocalization(options => options.ResourcesPath = "App_GlobalResources");

			return services;
		}

		public static IApplicationBuilder UseLocalization(this IApplicationBuilder builder)
		{
			// Runs before the branch, so translation requests are handled under the culture
			// already resolved.
			builder.UseRequestLocalization();

			// For example "/app/site.translations" enters the branch and does not continue through
			// the main pipeline after this point; "/app/site.Translations" does not match because
			// the comparison is case-sensitive.
			builder.MapWhen(context => context.Request.Path.ToString().EndsWith(".translations"), appBranch =>
			{
				appBranch.UseMiddleware<TranslationsMiddlewareResultHandler>();
			});

			return builder;
		}
	}
}
