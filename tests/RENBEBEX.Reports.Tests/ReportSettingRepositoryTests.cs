/*
 * Tests the report site's settings code against the JSON settings file in the test output folder.
 * SettingsConfiguration must read the named connection string and the load-from-connection-string
 * flag. ReportSettingRepository must fill a ReportSettings from that connection string, and
 * GetSettings must fail when no SQL Server answers.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using RENBEBEX.Reports.Domain;
using RENBEBEX.Reports.Infrastructure;
using RENBEBEX.Reports.Repositories;
using Xunit;

namespace RENBEBEX.Tests.Reports
{
    public class ReportSettingRepositoryTests
    {
        public ReportSettingRepositoryTests()
        {
            // The site reads its JSON settings file from the folder it is started in.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void SettingsConfiguration_ReadsNamedConnectionStringAndFlag()
        {
            var settings = new SettingsConfiguration();

            // These expected values must match the settings file: the server is localhost on port
            // 1, with a 2-second connect timeout.
            Assert.Equal("Data Source=localhost,1;Initial Catalog=RENBEBEXGateway;User ID=reports;Password=secret;Connect Timeout=2", settings.GetConnectionString());
            Assert.True(settings.GetLoadFromConnectionString());
        }

        [Fact]
        public void LoadFromConnectionString_TakesServerAndLogonFromConnectionString()
        {
            var repository = new ReportSettingRepository(new SettingsConfiguration());
            var reportSettings = new ReportSettings { DatabaseId = 7 };

            // LoadDatabaseSettings is private, so it is found and run by reflection; its bool
            // result says whether the settings were filled.
            var loaded = (bool)typeof(ReportSettingRepository)
                .GetMethod("LoadDatabaseSettings", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(repository, new object[] { reportSettings });

            Assert.True(loaded);
            // Server, database, user and password come from the connection string's Data Source,
            // Initial Catalog, User ID and Password. IntegratedSecurity stays false because the
            // string uses a SQL login.
            Assert.Equal("localhost,1", reportSettings.Server);
            Assert.Equal("RENBEBEXGateway", reportSettings.Database);
            Assert.Equal("reports", reportSettings.Username);
            Assert.Equal("secret", reportSettings.Password);
            Assert.False(reportSettings.IntegratedSecurity);
        }

        [Fact]
        public void GetSettings_WithoutSqlServer_ReportsTheMissingServer()
        {
            var repository = new ReportSettingRepository(new SettingsConfiguration());

            // The test expects the repository's database call against localhost,1 to fail and to
            // surface as SqlException.
            Assert.Throws<SqlException>(() => repository.GetSettings("some-token"));
        }
    }
}
