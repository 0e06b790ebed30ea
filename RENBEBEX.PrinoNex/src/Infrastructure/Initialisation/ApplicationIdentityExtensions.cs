/*
 * Registers ASP.NET Core Identity for AspNetUser, the password hasher, the authorization handlers
 * and one of three authentication setups picked by the configured AuthenticationMode, then
 * optionally adds the SAML2 middleware to the pipeline. AddIdentity reads the "Settings" section
 * once and uses it for the password policy, the mode switch and the cookie lifetime. When that
 * section is missing, the password policy keeps Identity's defaults and no mode-specific scheme or
 * authorization options are added. UseIdentity checks a separate EnableSSO flag instead of
 * AuthenticationMode.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Entities.Roles;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.DAL.Gateway.Repositories.Users;
using RENBEBEX.PrinoNex.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies;
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using RENBEBEX.PrinoNex.Services.Security;
using ITfoxtec.Identity.Saml2;
using ITfoxtec.Identity.Saml2.MvcCore.Configuration;
using ITfoxtec.Identity.Saml2.Schemas.Metadata;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authentication.Negotiate;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Principal;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class ApplicationIdentityExtensions
    {
        public static IServiceCollection AddIdentity(this IServiceCollection services, IConfiguration configuration)
        {
            var appSettings = configuration.GetSection("Settings").Get<AppSettings>();

            services.AddDefaultIdentity<AspNetUser>(options =>
            {
                options.Lockout.DefaultLockoutTimeSpan = TimeSpan.FromHours(24);
                options.SignIn.RequireConfirmedAccount = false;
                // Appends a backslash and a space to the permitted characters, so user names
                // containing them pass Identity's user validation.
                options.User.AllowedUserNameCharacters += @"\ ";

                if (appSettings != null)
                {
                    options.Password.RequireLowercase = appSettings.PasswordPolicyRequireLowercase;
                    options.Password.RequireNonAlphanumeric = appSettings.PasswordPolicyRequireSpecial;
                    options.Password.RequireUppercase = appSettings.PasswordPolicyRequireCapital;
                    options.Password.RequiredLength = appSettings.PasswordPolicyMinimumLength;
                    options.Password.RequireDigit = appSettings.PasswordPolicyRequireNumeric;
                }
            })
            .AddRoles<AspNetRole>()
            .AddEntityFrameworkStores<GatewayContext>()
            .AddUserStore<ProcedureUserStore>();

            // AddDefaultIdentity has already registered a hasher; resolving a single service
            // returns the last registration, so SQLPasswordHasher is the one used.
            services.AddSingleton<IPasswordHasher<AspNetUser>, SQLPasswordHasher>();
            // Every registered IAuthorizationHandler runs for each evaluated requirement, so these
            // four handlers, plus SamlPolicyHandler in SAML mode, all see each check.
            services.AddSingleton<IAuthorizationHandler, SuperUserPolicyHandler>();
            services.AddSingleton<IAuthorizationHandler, RolePolicyHandler>();
            services.AddSingleton<IAuthorizationHandler, FeaturePolicyHandler>();
            services.AddSingleton<IAuthorizationHandler, ObjectPolicyHandler>();
            services.AddSingleton<IAuthorizationMiddlewareResultHandler, ForbiddenAuthorizationMiddlewareResultHandler>();

            if (appSettings != null)
            {
                // SqlAuthentication shares its branch with default, so any mode value not named
                // below gets the cookie setup.
                switch (appSettings.AuthenticationMode)
                {
                    case AuthenticationMode.WindowsAuthentication:
                        services.AddSingleton<IAuthorizationPolicyProvider, SuperUserPolicyProvider>();
                        services.AddAuthentication(NegotiateDefaults.AuthenticationScheme).AddNegotiate();
                        services.AddAuthorization(options =>
                        {
                            options.InvokeHandlersAfterFailure = false;
                            // Using the default policy (an authenticated user) as fallback makes
                            // endpoints that carry no authorization metadata require Windows
                            // sign-in as well.
                            options.FallbackPolicy = options.DefaultPolicy;
                        });
                        break;

                    case AuthenticationMode.SqlAuthentication:
                    default:
                        services.AddSingleton<IAuthorizationPolicyProvider, SuperUserPolicyProvider>();
                        // AddDefaultIdentity has already set Identity.Application as the default
                        // scheme, so this call only adds a further cookie scheme, the one named
                        // AUTH-TOKEN.
                        services.AddAuthentication().AddCookie(options =>
                        {
                            options.Cookie.Name = "AUTH-TOKEN";
                        });
                        // ConfigureAll reaches every cookie scheme, including the
                        // Identity.Application cookie and the scheme added just above.
                        services.ConfigureAll<CookieAuthenticationOptions>(options =>
                        {
                            options.Cookie.SameSite = SameSiteMode.Strict;
                            options.Cookie.HttpOnly = true;
                            options.Cookie.IsEssential = true;
                            options.Cookie.SecurePolicy = CookieSecurePolicy.SameAsRequest;
                            options.LoginPath = new PathString("/SignIn");
                            options.LogoutPath = new PathString("/SignOut");
                            options.AccessDeniedPath = new PathString("/NotFound");
                            // With a timeout of 30 the cookie lasts 30 minutes, and sliding
                            // expiration reissues it when a request arrives after more than half
                            // of that time has passed.
                            options.ExpireTimeSpan = TimeSpan.FromMinutes(appSettings.SessionTimeoutInMinutes);
                            options.SlidingExpiration = true;
                        });
                        services.AddAuthorization(config =>
                        {
                            // Unlike the Windows branch, no fallback policy is set, so only
                            // endpoints with authorization metadata are checked.
                            config.InvokeHandlersAfterFailure = false;
                        });
                        break;

                    case AuthenticationMode.Saml2Authentication:

                        services.AddSingleton<IAuthorizationHandler, SamlPolicyHandler>();
                        services.AddSingleton<IAuthorizationPolicyProvider, SamlPolicyProvider>();
                        // Registers the IHttpClientFactory that the metadata download below
                        // resolves.
                        services.AddHttpClient();

                        // Configure IdP settings
                        services.Configure<Saml2Configuration>(configuration.GetSection("Saml2"));
                        // Runs after the section binding above because configure actions run in
                        // registration order, so Issuer is already bound. It runs when the options
                        // are first resolved, and that resolution blocks on the metadata download
                        // and throws if metadata is missing or unusable.
                        services.Configure<Saml2Configuration>(saml2Configuration =>
                        {
                            saml2Configuration.AllowedAudienceUris.Add(saml2Configuration.Issuer);
                            var entityDescriptor = new EntityDescriptor();

                            var metadataUrl = configuration["Saml2:IdPMetadata"];
                            if (metadataUrl == null)
                                throw new ArgumentException("IdPMetadata not available in configuration");

                            var sp = ServiceLocator.Current.Create<IHttpClientFactory>();
                            entityDescriptor.ReadIdPSsoDescriptorFromUrlAsync(sp, new Uri(metadataUrl)).GetAwaiter().GetResult();
                            if (entityDescriptor.IdPSsoDescriptor != null)
                            {
                                // First() throws when the metadata lists no single sign-on
                                // service.
                                saml2Configuration.SingleSignOnDestination = entityDescriptor.IdPSsoDescriptor.SingleSignOnServices.First().Location;

                                if (entityDescriptor.IdPSsoDescriptor.SingleLogoutServices.Any())
                                    saml2Configuration.SingleLogoutDestination = entityDescriptor.IdPSsoDescriptor.SingleLogoutServices.First().Location;

                                // Keeps only certificates whose validity period covers the current
                                // local time; with one expired and one current certificate, only
                                // the current one is added.
                                foreach (var item in entityDescriptor.IdPSsoDescriptor.SigningCertificates)
                                {
                                    if (item.IsValidLocalTime())
                                    {
                                        saml2Configuration.SignatureValidationCertificates.Add(item);
                                    }
                                }

                                // Reached only when no certificate was added, so SAML signature
                                // validation never starts with an empty certificate list.
                                if (saml2Configuration.SignatureValidationCertificates.Count <= 0) throw new ArgumentException("The IdP signing certificates has expired.");

                                // A null WantAuthnRequestsSigned leaves SignAuthnRequest as bound
                                // from the "Saml2" section.
                                if (entityDescriptor.IdPSsoDescriptor.WantAuthnRequestsSigned != null)
                                    saml2Configuration.SignAuthnRequest = (bool)entityDescriptor.IdPSsoDescriptor.WantAuthnRequestsSigned;
                            }
                            else throw new ArgumentException("IdPSsoDescriptor not loaded from metadata.");
                        });

                        // Add a policy based scheme that will forward to the correct auth handler
                        services.AddAuthentication(sharedOptions =>
                        {
                            // Both authentication and challenge go through the policy scheme, so
                            // each request picks its handler from its cookies.
                            sharedOptions.DefaultScheme = "custom-schema";
                            sharedOptions.DefaultChallengeScheme = "custom-schema";
                        })
                        .AddPolicyScheme("custom-schema", null, options =>
                        {
                            options.ForwardDefaultSelector = context =>
                            {
                                // Look for cookies that contain "AUTH-TOKEN2=" and return
                                // SAML2
                                // Otherwise, return default scheme "Identity.Application"

                                // scheme "Identity.Application" is the startup cookie scheme and we use it to 
                                // check if the user is authenticated https://learn.microsoft.com/en-us/aspnet/core/security/authentication/identity
                                var coookies = context.Request.Headers["Cookie"];
                                if (coookies.Any())
                                {
                                    if (coookies.Any(x => x.Contains($"AUTH-TOKEN2=")))
                                    {
                                        // With no AUTH-TOKEN2 cookie the challenge also goes to
                                        // Identity.Application, which redirects to the /SignIn
                                        // login path set below.
                                        return "saml2";
                                    }
                                }
                                return "Identity.Application";
                            };
                        })
                        .AddCookie("saml2", o =>
                        {
                            o.Cookie.Name = "AUTH-TOKEN2";
                            // Lax, unlike the Strict identity cookie, so the browser still sends
                            // this cookie on top-level GET navigations that arrive from another
                            // site.
                            o.Cookie.SameSite = SameSiteMode.Lax;
                        });
                        // This named action sets only the name and SameSite; the ConfigureAll
                        // block below supplies the paths, lifetime and flags for this scheme and
                        // for saml2.
                        services.Configure<CookieAuthenticationOptions>("Identity.Application", options =>
                        {
                            options.Cookie.Name = "AUTH-TOKEN";
                            options.Cookie.SameSite = SameSiteMode.Strict;
                        });
                        services.ConfigureAll<CookieAuthenticationOptions>(options =>
                        {
                            options.LoginPath = new PathString("/SignIn");
                            options.LogoutPath = new PathString("/SignOut");
                            // In SAML mode denied requests go back to /SignIn, whereas the SQL
                            // branch sends them to /NotFound.
                            options.AccessDeniedPath = new PathString("/SignIn");
                            options.ExpireTimeSpan = TimeSpan.FromMinutes(appSettings.SessionTimeoutInMinutes);
                            options.SlidingExpiration = true;
                            options.Cookie.IsEssential = true;
                            options.Cookie.HttpOnly = true;
                            options.Cookie.SecurePolicy = CookieSecurePolicy.SameAsRequest;
                        });
                        services.AddAuthorization(config =>
                        {
                            config.InvokeHandlersAfterFailure = false;
                        });
                        break;
                }
            }

            return services;
        }

        public static IApplicationBuilder UseIdentity(this IApplicationBuilder builder, IAppSettings appSettings)
        {
            // The SAML2 middleware is added only when EnableSSO is set, whatever
            // AuthenticationMode was used at registration.
            if (appSettings.EnableSSO)
            {
                builder.UseSaml2();
            }

            return builder;
        }
    }
}
