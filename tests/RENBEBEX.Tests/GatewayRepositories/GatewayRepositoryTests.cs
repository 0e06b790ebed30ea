/*
 * One AutoMapper configuration is loaded from every profile in the gateway data assembly and
 * checked for duplicate or unconvertible maps. Two result rows are then mapped to domain types to
 * pin the column renames and a status conversion. MappingValidation flattens AutoMapper's
 * validation exception, which may be nested in aggregates, into messages, and drops
 * unmapped-member reports. The repository test points a real context at a closed port so the
 * version query must fail with SqlException.
 */
using AutoMapper;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Repositories;
using RENBEBEX.DAL.Gateway.Repositories.Upgrades;
using RENBEBEX.DAL.Gateway.Results.Databases;
using RENBEBEX.DAL.Gateway.Results.Emails;
using Xunit;

namespace RENBEBEX.Tests.GatewayRepositories
{
    public class GatewayMappingProfileTests
    {
        // The service and the web app register every profile of this assembly (AddAutoMapper(..., typeof(BaseRepository).Assembly)).
        internal static readonly MapperConfiguration Configuration = new(cfg => cfg.AddMaps(typeof(BaseRepository).Assembly));

        [Fact]
        public void Profiles_LoadedLikeThePrograms_HaveNoDuplicateOrUnconvertibleMaps()
        {
            var failures = MappingValidation.FailuresOtherThanUnmappedMembers(Configuration);

            // The message joins all failures, so one run shows every broken map.
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        [Fact]
        public void DatabaseLoadResult_MapsOntoDatabaseDetails_PrefixesStripped()
        {
            var details = Configuration.CreateMapper().Map<DatabaseDetails>(new usp_Database_Load_Result { lDatabaseId = 4, Description = "North site", ServerName = "localhost", DatabaseName = "MP", bDeleted = true });

            // The l, b and prefix-free names map by rename: lDatabaseId to Id, Description to
            // DisplayName, ServerName to Server, bDeleted to Deleted.
            Assert.Equal((4, "North site", "localhost", "MP", true), (details.Id, details.DisplayName, details.Server, details.Database, details.Deleted));
        }

        [Fact]
        public void AlertRecipientLog_StatusByte_BecomesEmailStatus()
        {
            var email = Configuration.CreateMapper().Map<OutgoingEmail>(new AlertRecipientLogResult { lEmailID = 9, sContacts = "a@b", sSubject = "s", yStatus = 3 });

            // The byte 3 in yStatus converts to the EmailStatus member PermanentFailure.
            Assert.Equal((9, EmailStatus.PermanentFailure), (email.Id, email.Status));
        }
    }

    public class GatewayRepositoryTests
    {
        [Fact]
        public async Task DatabaseVersion_WithoutServer_ReportsTheMissingServer()
        {
            var options = new DbContextOptionsBuilder<GatewayContext>().UseSqlServer("Server=localhost,1;Database=MPGateway;Connect Timeout=2;TrustServerCertificate=True").Options;
            using var repository = new DatabaseVersionRepository(new Lazy<GatewayContext>(() => new GatewayContext(options)));

            await Assert.ThrowsAsync<SqlException>(() => repository.GetDatabaseVersionAsync());
        }
    }

    internal static class MappingValidation
    {
        /// <summary>
        /// Runs AssertConfigurationIsValid and returns every failure except the reports of destination members
        /// no source member fills (the repositories fill those themselves), so duplicate maps and members that
        /// cannot be converted fail the test.
        /// </summary>
        internal static List<string> FailuresOtherThanUnmappedMembers(MapperConfiguration configuration)
        {
            // Record.Exception returns null when the configuration is valid, and Flatten turns
            // that null into an empty list.
            var exception = Record.Exception(configuration.AssertConfigurationIsValid);
            return Flatten(exception)
                .Where(e => !(e is AutoMapperConfigurationException { Errors: not null, MemberMap: null }))
                .Select(e => e.Message)
                .ToList();
        }

        /// <summary>
        /// Recurses so aggregates nested inside aggregates still yield only their leaf exceptions.
        /// </summary>
        private static IEnumerable<Exception> Flatten(Exception exception) => exception switch
        {
            null => [],
            AggregateException aggregate => aggregate.InnerExceptions.SelectMany(Flatten),
            _ => [exception],
        };
    }
}
