/*
 * Rewrites client-side routes under field to the single index page, then runs FieldResultHandler
 * only for requests to that page.
 */
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Rewrite;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class ApplicationRewriteRulesExtensions
    {
        public static IApplicationBuilder UseFieldRewriteRules(this IApplicationBuilder builder)
        {
            // The second rule sends any field/ path not starting with assets and not ending in a
            // listed extension to the index page, e.g. field/orders/5 is rewritten, field/main.js
            // is not. Both rules stop later rules.
            var options = new RewriteOptions()
                .AddRewrite("^field$", "field/index.html", true)
                .AddRewrite(@"^field/(?!assets).*(?<!js|webmanifest|png|json|html|ico|txt|woff2|woff|css)$", "/field/index.html", true);

            builder.UseRewriter(options);
            // Checked after the rewriter, so rewritten routes also reach this handler.
            builder.UseWhen(context => context.Request.Path == "/field/index.html", c =>
            {
                c.UseMiddleware<FieldResultHandler>();
            });

            return builder;
        }
    }
}
