/*
 * Checks the authorization attributes from end to end. Each check builds a fresh service provider
 * holding the custom policy provider, the four handlers, and fakes for the user's principalities,
 * roles, feature access and object access. It then asks IAuthorizationService to authorize a
 * principal against the attribute's Policy name, with a DefaultHttpContext as the resource whose
 * route always names database 5. RedirectAsync passes a failed result to the forbidden-result
 * handler to see which page a refusal redirects to.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Authorization.Policy;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Controllers.api.Users;
using RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies;
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using RENBEBEX.PrinoNex.Services.Roles;
using Xunit;
using Role = RENBEBEX.BOL.Domain.Enums.Security.Role;
using SecurityRole = RENBEBEX.BOL.Domain.Security.Role;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// RoleAuthorize, FeatureAuthorize and ObjectAuthorize through the policy providers and handlers the
    /// web start registers, with the real role checker and feature check manager behind them.
    /// </summary>
    public class AuthorizationAttributeTests
    {
        /// <summary>
        /// Shared by the principalities and the feature access, so both describe the same user.
        /// </summary>
        private static readonly Guid UserId = Guid.NewGuid();

        /// <summary>A user who is a StandardUser (level 2) at database 5 and holds only the Graphing feature.</summary>
        private static IServiceProvider Services(bool objectAccess)
        {
            var principalities = new UserPrincipalities(new GatewayUser { Id = UserId, Username = "ann" }, [],
                new Dictionary<int, UserRole> { [5] = new UserRole { DatabaseId = 5, RoleName = "StandardUser", PermissionLevel = 2 } }, 0, false);
            // Ranks the role names for the fake role manager, which answers a known name with its
            // level and any other name with null.
            var levels = new Dictionary<string, int> { ["Admin"] = 4, ["Manager"] = 3, ["StandardUser"] = 2, ["ReadOnlyUser"] = 1 };
            // The fakes here receive the called member as m and its arguments as a; this one reads
            // only the first argument, as the role name.
            var roleManager = Fake<IRoleManager>.Create((m, a) => Task.FromResult(a[0] is string name && levels.ContainsKey(name)
                ? new SecurityRole { Name = name, PermissionLevel = levels[name] } : null));
            var access = new UserFeatureAccess(UserId);
            // Graphing is the only feature held, so any check that needs Reports fails.
            access.AddFeatures(new FeatureAccess { FeatureCode = FeatureCode.Graphing });

            var services = new ServiceCollection();
            services.AddLogging();
            services.AddAuthorization();
            // When AuthorizeAsync is given an attribute's Policy string by name, that string is
            // resolved through this provider.
            services.AddSingleton<IAuthorizationPolicyProvider, SuperUserPolicyProvider>();
            services.AddSingleton<IAuthorizationHandler, SuperUserPolicyHandler>();
            services.AddSingleton<IAuthorizationHandler, RolePolicyHandler>();
            services.AddSingleton<IAuthorizationHandler, FeaturePolicyHandler>();
            services.AddSingleton<IAuthorizationHandler, ObjectPolicyHandler>();
            services.AddSingleton(Fake<IUserPrincipalityFactory>.Create((m, a) => principalities));
            services.AddSingleton<IRoleChecker>(new HttpRoleChecker(null, roleManager, null, null, null));
            services.AddSingleton<IFeatureCheckManager>(new FeatureCheckManager(Fake<IUserFeatureAccessManager>.Create((m, a) => Task.FromResult(access))));
            // Every object-access query answers with the flag the test passes in.
            services.AddSingleton(Fake<IObjectAccessRepository>.Create((m, a) => Task.FromResult(objectAccess)));
            return services.BuildServiceProvider();
        }

        private static Task<AuthorizationResult> AuthorizeAsync(AuthorizeAttribute attribute, bool signedIn = true,
            bool objectAccess = false, string selectionId = null)
        {
            // A new provider for each call keeps every authorization separate from the others.
            IServiceProvider services = Services(objectAccess);
            var httpContext = new DefaultHttpContext { RequestServices = services };
            // Route values are strings, as in a real request. "5" matches the database of the
            // user's only role.
            httpContext.Request.RouteValues["databaseId"] = "5";
            if (selectionId != null)
            {
                httpContext.Request.RouteValues["selectionId"] = selectionId;
            }
            // An identity with an authentication type counts as authenticated; one without a type
            // stands for an anonymous caller.
            var identity = signedIn ? new ClaimsIdentity([new Claim(ClaimTypes.Name, "ann")], "cookie") : new ClaimsIdentity();
            // Passing the HttpContext as the resource lets the handlers reach the route values and
            // the request services through it.
            return services.GetRequiredService<IAuthorizationService>().AuthorizeAsync(new ClaimsPrincipal(identity), httpContext, attribute.Policy);
        }

        [Fact]
        public async Task RoleAuthorize_RefusesAnonymous_AndALowerRole_AllowsTheRoleOrHigher()
        {
            Assert.False((await AuthorizeAsync(new RoleAuthorizeAttribute(Role.StandardUser), signedIn: false)).Succeeded);

            // Manager ranks 3, above the user's 2. The single failure reason must come from
            // RolePolicyHandler, and the redirect test below expects /NoAccess for the same
            // attribute.
            AuthorizationResult manager = await AuthorizeAsync(new RoleAuthorizeAttribute(Role.Manager));
            Assert.False(manager.Succeeded);
            Assert.IsType<RolePolicyHandler>(Assert.Single(manager.Failure.FailureReasons).Handler);

            // ReadOnlyUser ranks 1, at or below the user's 2, so it passes; Admin, at 4, does not.
            Assert.True((await AuthorizeAsync(new RoleAuthorizeAttribute(Role.ReadOnlyUser))).Succeeded);
            Assert.False((await AuthorizeAsync(new RoleAuthorizeAttribute(Role.Admin))).Succeeded);
            // A role outside the five ranked ones is checked by its name: no stored role of that name, no access.
            Assert.False((await AuthorizeAsync(new RoleAuthorizeAttribute(Role.Administrator))).Succeeded);
        }

        [Fact]
        public async Task FeatureAuthorize_NeedsEveryFeatureForAnd_OneForOr()
        {
            Assert.True((await AuthorizeAsync(new FeatureAuthorizeAttribute(FeatureCode.Graphing))).Succeeded);
            // Without a Condition both features are needed, and Reports is missing. With Or,
            // Graphing alone is enough.
            Assert.False((await AuthorizeAsync(new FeatureAuthorizeAttribute(FeatureCode.Graphing, FeatureCode.Reports))).Succeeded);
            Assert.True((await AuthorizeAsync(new FeatureAuthorizeAttribute(FeatureCode.Graphing, FeatureCode.Reports) { Condition = BooleanCondition.Or })).Succeeded);
            Assert.False((await AuthorizeAsync(new FeatureAuthorizeAttribute(FeatureCode.Reports), signedIn: false)).Succeeded);
        }

        [Fact]
        public async Task ObjectAuthorize_ChecksTheObjectOfTheRouteValue_AndRefusesWithoutIt()
        {
            var attribute = new ObjectAuthorizeAttribute(ObjectType.Selection);
            // The route parameter name follows from the object type: Selection gives selectionId.
            Assert.Equal("selectionId", attribute.RouteParameterName);

            Assert.True((await AuthorizeAsync(attribute, objectAccess: true, selectionId: "12")).Succeeded);
            Assert.False((await AuthorizeAsync(attribute, objectAccess: false, selectionId: "12")).Succeeded);
            // With access granted but no selectionId in the route, there is no object to check,
            // and the request is refused.
            Assert.False((await AuthorizeAsync(attribute, objectAccess: true)).Succeeded);
        }

        [Theory]
        [InlineData(nameof(UserDatabasesApiController.GetAssignedDatabasesAsync))]
        [InlineData(nameof(UserDatabasesApiController.GetUnassignedDatabasesAsync))]
        public async Task UserDatabaseLists_AreRefusedToANonAdministrator(string action)
        {
            Type controller = typeof(UserDatabasesApiController);
            // Gathers the attributes on the controller class, including inherited ones, together
            // with those on the action, since all of them apply to a request.
            IEnumerable<AuthorizeAttribute> attributes = controller.GetCustomAttributes(typeof(AuthorizeAttribute), true)
                .Concat(controller.GetMethod(action).GetCustomAttributes(typeof(AuthorizeAttribute), true)).Cast<AuthorizeAttribute>();

            AuthorizationResult[] results = await Task.WhenAll(attributes.Select(a => AuthorizeAsync(a)));

            // One refusal among them is enough to keep the StandardUser out of the action.
            Assert.Contains(results, r => !r.Succeeded);
        }

        [Fact]
        public async Task SuperUserAuthorize_RefusesEveryOtherUser()
        {
            // The fixed test user is not a super user, so the check must fail.
            Assert.False((await AuthorizeAsync(new SuperUserAuthorizeAttribute())).Succeeded);
        }

        [Fact]
        public async Task Refusals_RedirectByTheHandlerThatFailed()
        {
            // With RedirectToHome set to false, the refusal is expected to go to RedirectPath.
            var objectAttribute = new ObjectAuthorizeAttribute(ObjectType.Selection) { RedirectToHome = false, RedirectPath = "/Obligations" };
            Assert.Equal("/NoAccess", await RedirectAsync(new RoleAuthorizeAttribute(Role.Manager)));
            Assert.Equal("/FeatureNotEnabled", await RedirectAsync(new FeatureAuthorizeAttribute(FeatureCode.Reports)));
            Assert.Equal("/Obligations", await RedirectAsync(objectAttribute));
        }

        private static async Task<string> RedirectAsync(AuthorizeAttribute attribute)
        {
            // selectionId 12 lets the object check reach the access fake, which denies by default.
            // The object attribute therefore fails on access, not on a missing route value.
            AuthorizationResult result = await AuthorizeAsync(attribute, selectionId: "12");
            var httpContext = new DefaultHttpContext();
            // The next delegate does nothing, the policy is passed as null, and the failure is
            // wrapped as a Forbid result. The handler's choice shows only in the Location header.
            await new ForbiddenAuthorizationMiddlewareResultHandler().HandleAsync(_ => Task.CompletedTask, httpContext, null,
                PolicyAuthorizationResult.Forbid(result.Failure));
            return httpContext.Response.Headers.Location.ToString();
        }
    }
}
