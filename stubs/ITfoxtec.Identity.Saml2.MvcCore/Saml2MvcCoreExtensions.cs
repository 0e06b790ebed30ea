// Stand-in for ITfoxtec.Identity.Saml2.MvcCore, which the registry does not serve. Only the members
// the web application calls: request conversion, binding results and the sign-in session. The SAML
// work itself (binding, signature and token validation) is done by the served ITfoxtec.Identity.Saml2.
using System.Collections.Specialized;
using System.Security.Claims;
using ITfoxtec.Identity.Saml2.Schemas;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace ITfoxtec.Identity.Saml2.MvcCore
{
    /// <summary>Name of the cookie scheme a SAML 2.0 session is signed in with.</summary>
    public static class Saml2Constants
    {
        public const string AuthenticationScheme = "saml2";
    }

    public static class HttpRequestExtensions
    {
        /// <summary>Copies method, query and form of the ASP.NET Core request into the package's request.</summary>
        public static Http.HttpRequest ToGenericHttpRequest(this HttpRequest request)
        {
            var query = new NameValueCollection();
            foreach (var item in request.Query)
            {
                query.Add(item.Key, item.Value.ToString());
            }
            var form = new NameValueCollection();
            if (request.HasFormContentType)
            {
                foreach (var item in request.Form)
                {
                    form.Add(item.Key, item.Value.ToString());
                }
            }
            return new Http.HttpRequest
            {
                Method = request.Method,
                QueryString = request.QueryString.ToString(),
                Query = query,
                Form = form
            };
        }
    }

    public static class Saml2BindingExtensions
    {
        /// <summary>Redirects the browser to the bound SAML request.</summary>
        public static IActionResult ToActionResult(this Saml2RedirectBinding binding)
        {
            return new RedirectResult(binding.RedirectLocation.OriginalString);
        }

        /// <summary>Answers the auto-posting HTML form of the bound SAML message.</summary>
        public static IActionResult ToActionResult(this Saml2PostBinding binding)
        {
            return new ContentResult { ContentType = "text/html", Content = binding.PostContent };
        }
    }

    public static class Saml2ResponseExtensions
    {
        /// <summary>
        /// Signs the identity of a successful, already unbound SAML response in with the saml2 cookie
        /// scheme and returns the (transformed) principal.
        /// </summary>
        public static async Task<ClaimsPrincipal> CreateSession(this Saml2AuthnResponse saml2AuthnResponse, HttpContext httpContext,
            TimeSpan? lifetime = null, bool isPersistent = false, Func<ClaimsPrincipal, ClaimsPrincipal> claimsTransform = null)
        {
            if (saml2AuthnResponse.Status != Saml2StatusCodes.Success)
            {
                throw new InvalidOperationException($"The SAML2 Response Status is not Success, the Response Status is: {saml2AuthnResponse.Status}.");
            }
            var principal = new ClaimsPrincipal(saml2AuthnResponse.ClaimsIdentity);
            if (principal.Identity == null || !principal.Identity.IsAuthenticated)
            {
                throw new InvalidOperationException("No Claims Identity created from SAML2 Response.");
            }
            var transformedPrincipal = claimsTransform != null ? claimsTransform(principal) : principal;
            var properties = new AuthenticationProperties { AllowRefresh = false, IsPersistent = isPersistent };
            if (lifetime.HasValue)
            {
                properties.ExpiresUtc = DateTimeOffset.UtcNow.Add(lifetime.Value);
            }
            else if (saml2AuthnResponse.SecurityTokenValidTo > DateTimeOffset.MinValue)
            {
                properties.ExpiresUtc = saml2AuthnResponse.SecurityTokenValidTo.ToUniversalTime();
            }
            await httpContext.SignInAsync(Saml2Constants.AuthenticationScheme, transformedPrincipal, properties).ConfigureAwait(false);
            return transformedPrincipal;
        }

        /// <summary>Ends the local saml2 cookie session.</summary>
        public static async Task<Saml2LogoutRequest> DeleteSession(this Saml2LogoutRequest saml2LogoutRequest, HttpContext httpContext)
        {
            await httpContext.SignOutAsync(Saml2Constants.AuthenticationScheme).ConfigureAwait(false);
            return saml2LogoutRequest;
        }
    }
}

namespace ITfoxtec.Identity.Saml2.MvcCore.Configuration
{
    using Microsoft.AspNetCore.Builder;

    public static class Saml2ApplicationBuilderExtensions
    {
        /// <summary>Switches on authentication for the SAML cookie session.</summary>
        public static IApplicationBuilder UseSaml2(this IApplicationBuilder app)
        {
            app.UseAuthentication();
            return app;
        }
    }
}
