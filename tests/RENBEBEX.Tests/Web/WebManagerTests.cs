/*
 * Checks rules in the web project's own managers and services that settle a result before any
 * database or outside service is asked. Most constructors get nulls for whatever the rule does not
 * reach, so a call past the rule would throw instead of passing. Where a lookup is needed, the
 * repositories and feature checks answer in memory.
 */
using Microsoft.AspNetCore.Http;
using RENBEBEX.BOL.Domain.Enums.Filters;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using FeatureCheckManager = RENBEBEX.BOL.Managers.Security.FeatureCheckManager;
using RENBEBEX.PrinoNex.Managers.Users;
using RENBEBEX.PrinoNex.Managers.Security;
using RENBEBEX.PrinoNex.Services.Filters;
using RENBEBEX.PrinoNex.Services.Objects;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// Rules of the web's own managers that run before any service or database is asked.
    /// </summary>
    public class WebManagerTests
    {
        /// <summary>
        /// The empty code and an eleven-character one sit just outside the one-to-ten range, one on
        /// each side.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("ABCDEFGHIJK")]
        public async Task OnlineActivation_RefusesACompanyCodeOutsideOneToTenCharacters(string companyCode)
        {
            // The licence and company-code managers are never reached: the code is refused first.
            var result = await new ActivationManager(null, null).ActivateAsync(null, false, null, companyCode);

            Assert.Equal(ActivationStatus.InvalidCompanyCode, result.State);
        }

        [Fact]
        public async Task ObjectAccess_RoleGateRefusesBeforeAnyFeatureOrDatabaseLookup()
        {
            // No manager or repository is given: a lookup would throw, so a refusal shows the gate came first.
            var manager = new ObjectAccessManager(null, null, null, null, null, null, null);

            // A meter is refused without a supervisor, and a site is refused even with one; both
            // answers come while every dependency is null.
            Assert.False(await manager.GetUsersAccessStateAsync(ObjectType.Meter, 1, null, hasSupervisor: false));
            Assert.False(await manager.GetUsersAccessStateAsync(ObjectType.Site, 1, null, hasSupervisor: true));
        }

        [Fact]
        public async Task ObjectAccess_ScheduledTaskFolder_IsMatchedByTheFoldersTheUserCanRead()
        {
            // Folder 5 holds a scheduled task item with id 9.
            var folder = new ScheduledTaskFolder { Id = 5, ScheduledTasks = { new ScheduledTaskFolderItem { Id = 9 } } };
            // Every feature check passes, and the folder repository returns that one folder.
            var manager = new ObjectAccessManager(null, Fake<IFeatureCheckManager>.Create((m, a) => Task.FromResult(true)), null, null, null, null,
                Fake<IScheduledTaskFolderRepository>.Create((m, a) => Task.FromResult<IEnumerable<ScheduledTaskFolder>>([folder])));

            Assert.True(await manager.GetUsersAccessStateAsync(ObjectType.ScheduledTaskFolder, 5, null, hasSupervisor: true));
            // The match is on folder ids: 9 is only an item inside folder 5, so it is refused.
            Assert.False(await manager.GetUsersAccessStateAsync(ObjectType.ScheduledTaskFolder, 9, null, hasSupervisor: true));
        }

        [Fact]
        public void FilterFieldTypes_MapToTheQueryBuilderInputAndType()
        {
            // The field type code alone decides the pair, so no dependency is needed.
            var service = new FilterService(null, null);

            Assert.Equal((FilterInputType.select, FilterType.integer), service.GetFilterTypeData(1));
            Assert.Equal((FilterInputType.number, FilterType.@double), service.GetFilterTypeData(6));
            Assert.Equal((FilterInputType.date, FilterType.date), service.GetFilterTypeData(5));
            // A code with no mapping, here 99, falls back to a number input of integer type.
            Assert.Equal((FilterInputType.number, FilterType.integer), service.GetFilterTypeData(99));
        }

        [Fact]
        public async Task ObjectRedirect_KnownTypeNameGivesItsEditPage_UnknownGivesNone()
        {
            var factory = new ObjectRedirectFactory();
            var context = new DefaultHttpContext();

            // The AutoImport type name maps to the importer edit page, with the object id
            // appended.
            Assert.Equal("~/DataEntry/importers/edit/5", await factory.GetBuilder("AutoImport", context).GetRedirectAsync(5));
            // An unknown type name gives no builder rather than throwing.
            Assert.Null(factory.GetBuilder("NoSuchType", context));
        }

        [Fact]
        public async Task HomePages_ReportsOnlyWithItsFeature_LegacyDataEntryOnlyWithADataEntryFeature()
        {
            var userId = Guid.NewGuid();
            var principalities = new UserPrincipalities(new GatewayUser { Id = userId, Username = "ann" }, [], new Dictionary<int, UserRole>(), 0, false);
            // The user holds only the reports feature and no data entry feature.
            var access = new UserFeatureAccess(userId);
            access.AddFeatures(new FeatureAccess { FeatureCode = FeatureCode.ReportModuleAccess });
            // The real FeatureCheckManager runs over that access list, and translation returns
            // each key unchanged.
            var manager = new UserProfileManager(
                Fake<IUserPersonalSettingsRepository>.Create((m, a) => Task.FromResult(new UserPersonalSettings())),
                null,
                new FeatureCheckManager(Fake<IUserFeatureAccessManager>.Create((m, a) => Task.FromResult(access))),
                null,
                Fake<ITranslationService>.Create((m, a) => a[0]));

            var pages = await manager.GetHomePagesAsync(principalities);

            // Reports appears because its feature is held; the legacy data entry page does not,
            // since no data entry feature is held; the order is part of the expectation.
            Assert.Equal(new[] { HomePage.None, HomePage.Reports, HomePage.Tasks, HomePage.Main, HomePage.QuickView }, pages.Select(p => p.Key));
        }
    }
}
