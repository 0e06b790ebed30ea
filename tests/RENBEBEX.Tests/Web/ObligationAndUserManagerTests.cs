/*
 * Tests the web's obligation, filter and user managers through Fake proxies. Answer and Empty
 * shape a value to the member's declared return type, so one handler can serve members returning
 * Task<T> or a plain value. The tests cover condition listing, filter options, filter saving with
 * UDF mappings, the user screen's groups and roles, action centre filter options, and the Identity
 * registration.
 */
using System.Reflection;
using System.Text.Json;
using AutoMapper;
using Castle.DynamicLinqQueryBuilder;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Filters;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Filters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.DAL.Gateway.Entities.Roles;
using RENBEBEX.PrinoNex.Infrastructure.Initialisation;
using RENBEBEX.PrinoNex.Interfaces.Services.Filters;
using RENBEBEX.PrinoNex.Interfaces.Services.Roles;
using RENBEBEX.PrinoNex.Managers.Obligations;
using RENBEBEX.PrinoNex.Managers.Users;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.ViewModels.Users;
using Xunit;
using IDocumentRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Documents.IDocumentRepository;

namespace RENBEBEX.Tests.Web
{
    /// <summary>The web's obligation, user and action plan managers as the business layer joins them.</summary>
    public class ObligationAndUserManagerTests
    {
        /// <summary>The value as the member's return type asks: wrapped in a task where it returns one.</summary>
        private static object Answer(MethodInfo method, object value) =>
            method.ReturnType.IsGenericType && method.ReturnType.GetGenericTypeDefinition() == typeof(Task<>)
                ? typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(method.ReturnType.GetGenericArguments()[0]).Invoke(null, new[] { value })
                : value;

        /// <summary>
        /// Takes the element type from a return type shaped like Task&lt;IEnumerable&lt;X&gt;&gt;
        /// and returns an empty X[] wrapped in a task. For a member returning
        /// IEnumerable&lt;Role&gt;, for example, the result is an empty Role[] in a task; a
        /// non-generic return type makes the index throw.
        /// </summary>
        private static object Empty(MethodInfo method) =>
            Answer(method, Array.CreateInstance(method.ReturnType.GetGenericArguments()[0].GetGenericArguments()[0], 0));

        [Fact]
        public async Task UnfilteredConditions_GetTheirLinkedDocuments_ComplianceStatus_AndSelectionAccessCheckedAsSelections()
        {
            // Records the object type, the second argument, of each access check.
            var asked = new List<ObjectType>();
            // One condition, 7, on obligation 4 with selection 12 and not compliant; the filter
            // service answers false to every call.
            var manager = new ObligationConditionFilterManager(
                Fake<IFilterService>.Create((m, a) => false),
                null,
                Fake<IObligationConditionManager>.Create((m, a) => Answer(m, new[] { new ObligationCondition { Id = 7, ObligationId = 4, SelectionId = 12, IsCompliant = false } }.AsEnumerable())),
                null,
                new MapperConfiguration(c => c.AddMaps(typeof(ObligationConditionFilterManager).Assembly)).CreateMapper(),
                Fake<IDocumentRepository>.Create((m, a) => Answer(m, new List<Document> { new Document { Id = 30 } })),
                Fake<IObjectAccessRepository>.Create((m, a) => { asked.Add((ObjectType)a[1]); return Task.FromResult(true); }),
                Fake<IObligationRepository>.Create((m, a) => Answer(m, new Obligation { Id = 4, Name = "Permit" })));

            var condition = (await manager.GetConditionsByObligationIdAsync(null, 1, 4)).Single();

            Assert.Equal(30, condition.Documents.Single().Id);
            // A condition with IsCompliant false comes back with compliance status 1.
            Assert.Equal(1, condition.ObligationComplianceStatus);
            Assert.Equal("Permit", condition.ObligationName);
            // Exactly one access check was made, and it was for a Selection.
            Assert.Equal(new[] { ObjectType.Selection }, asked);
        }

        [Fact]
        public async Task ObligationFilterOptions_OfferTheIssuingAuthoritiesByIdAndName()
        {
            // The web's maps and the repositories' (FilterItem to FilterOption), as Startup loads them.
            var mapper = new MapperConfiguration(c => c.AddMaps(typeof(ObligationFilterManager).Assembly, typeof(RENBEBEX.DAL.Repositories.Mappings.Filtering.FilterProfile).Assembly)).CreateMapper();
            // One filter item, "IssuingBodyId", whose values come from the single authority, 3
            // "EPA"; translation returns its key and no UDFs exist.
            var manager = new ObligationFilterManager(null, mapper, null, null, null,
                Fake<IFilterItemRepository>.Create((m, a) => Answer(m, new[] { new FilterItem { Id = "IssuingBodyId", Label = "Issuing body" } }.AsEnumerable())),
                Fake<IUserDefinedFieldRepository>.Create((m, a) => Empty(m)),
                Fake<ITranslationService>.Create((m, a) => a[0]),
                null,
                Fake<IFilterService>.Create((m, a) => null),
                null, null,
                Fake<IIssuingAuthorityRepository>.Create((m, a) => Answer(m, new[] { new ObligationIssuingAuthority { Id = 3, Name = "EPA" } }.AsEnumerable())));

            var option = (await manager.GetAllFilterOptionsAsync(null)).Single();

            // The authority id becomes the text value "3", and its name becomes the label.
            Assert.Equal(("3", "EPA"), (option.Values.Single().Value, option.Values.Single().Label));
        }

        [Fact]
        public async Task ObligationFilter_WithANestedGroup_IsSavedWithTheNestedUdfsMapping()
        {
            // Captured from the second argument of the filter repository call.
            Dictionary<int, string> mapping = null;
            var manager = new ObligationFilterManager(null, null, null, null, null, null, null, null, null,
                Fake<IFilterService>.Create((m, a) => new Dictionary<int, string> { [4] = "UDF2" }),
                Fake<IFilterRepository>.Create((m, a) => { mapping = (Dictionary<int, string>)a[1]; return Task.FromResult((Filter)a[0]); }),
                null, null);
            // UDF2 appears only inside the nested OR group, so saving it with key 4 shows that
            // nested rules are searched.
            var filter = new Filter { FilterInfo = """{"Condition":"AND","Rules":[{"Field":"Name"},{"Condition":"OR","Rules":[{"Field":"UDF2"}]}]}""" };

            await manager.SaveFilterAsync(filter, new UserPrincipalities(new GatewayUser(), [], new Dictionary<int, UserRole>(), 0, false));

            Assert.Equal(4, mapping.Single().Key);
        }

        [Fact]
        public async Task ObligationFilter_UdfsThatTradedPlaces_AreBothRenamed()
        {
            // The stored mapping is 1→UDF1 and 2→UDF2, and the new one is 1→UDF2 and 2→UDF1.
            // Renaming one at a time would leave UDF1, UDF1; both fields must change to give UDF2,
            // UDF1.
            var filter = new Filter { FilterInfo = """{"Rules":[{"Field":"UDF1"},{"Field":"UDF2"}]}""" };
            var manager = new ObligationFilterManager(null, null, null, null, null, null, null, null, null,
                Fake<IFilterService>.Create((m, a) => new Dictionary<int, string> { [1] = "UDF2", [2] = "UDF1" }),
                Fake<IFilterRepository>.Create((m, a) => m.Name switch
                {
                    "GetFilterAsync" => Task.FromResult(filter),
                    "GetFilterMapping" => Task.FromResult(new Dictionary<int, string> { [1] = "UDF1", [2] = "UDF2" }),
                    _ => Task.FromResult(true),
                }),
                null, null);

            // The first item of the returned tuple is the updated FilterInfo JSON.
            var (info, _) = await manager.CheckUdfMapping(0, ["UDF1", "UDF2"], null);

            Assert.Equal(["UDF2", "UDF1"], JsonSerializer.Deserialize<JsonNetFilterRule>(info).Rules.Select(r => r.Field));
        }

        [Fact]
        public async Task UserScreen_ListsGroupsByIdAndTheRoleServicesRoles()
        {
            // Only this role, from the role service, is expected; the role manager's "Hidden" role
            // must not appear.
            var role = new Role { Id = Guid.NewGuid(), Name = "Manager" };
            var manager = new UserViewModelManager(
                Fake<IUserGroupRepository>.Create((m, a) => Answer(m, new[] { new UserGroup { Id = 5, Name = "Field team" } }.AsEnumerable())),
                Fake<IRoleManager>.Create((m, a) => new[] { new Role { Name = "Hidden" } }),
                Fake<IRoleService>.Create((m, a) => new[] { role }),
                Fake<IWebFeatureCacheManager>.Create((m, a) => Empty(m)),
                null,
                Fake<ITranslationService>.Create((m, a) => a[0]));

            UserArea area = await manager.AddRolesAndPackagesAsync(new UserArea());

            // The group is offered by its id as text, "5".
            Assert.Equal("5", area.UserGroups.Single().Value);
            Assert.Equal(role.Id.ToString(), area.Roles.Single().Value);
        }

        [Fact]
        public void ActionCentreFilter_WithEveryStatusCleared_ShowsThemAllAgain()
        {
            // Every status is cleared.
            var options = new ActionCenterFilterOptions { ShowClosed = false, ShowInProgress = false, ShowOpen = false, ShowUnassigned = false };

            // ApplyFilter returns true and turns all four statuses back on.
            Assert.True(options.ApplyFilter());
            Assert.True(options.ShowClosed && options.ShowInProgress && options.ShowOpen && options.ShowUnassigned);
        }

        [Fact]
        public void Identity_RegistersTheRoleStoreTheRoleManagersNeed()
        {
            var services = new ServiceCollection();
            // The AddIdentity extension from Initialisation, with an empty configuration.
            services.AddIdentity(new ConfigurationBuilder().Build());

            // Checks only that the store is registered, not that it resolves.
            Assert.Contains(services, x => x.ServiceType == typeof(IRoleStore<AspNetRole>));
        }
    }
}
