/*
 * Tests that BuildGatewayConnectionStringForEntityFramework turns a plain SQL Server connection
 * string into an Entity Framework one. Each test parses the result with
 * EntityConnectionStringBuilder, then parses its provider string with SqlConnectionStringBuilder.
 * This way the checks hold whatever key spellings the method writes, and the tests cover both ways
 * of asking for Windows sign-in.
 */
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using RENBEBEX.MPService.Common;
using Xunit;

namespace RENBEBEX.Legacy.Tests.Common
{
    public class ConnectionUtilitiesTests
    {
        [Fact]
        public void GatewayConnectionStringBecomesAnEntityConnectionStringForSqlClient()
        {
            // The password "a=b" holds an equals sign and must come back whole. The input's
            // Connect Timeout of 5 is expected to come out as 15, and Server, Database and User ID
            // are given in their short forms.
            string ef = ConnectionUtilities.BuildGatewayConnectionStringForEntityFramework(
                "Server=localhost;Database=MP_Gateway;User ID=mp;Password=a=b;Connect Timeout=5");

            var entity = new EntityConnectionStringBuilder(ef);
            Assert.Equal("System.Data.SqlClient", entity.Provider);
            // Metadata must point at the MPGateway model resources.
            Assert.Contains("res://*/DAL.MPGateway.csdl", entity.Metadata);

            var sql = new SqlConnectionStringBuilder(entity.ProviderConnectionString);
            Assert.Equal("localhost", sql.DataSource);
            Assert.Equal("MP_Gateway", sql.InitialCatalog);
            Assert.Equal("mp", sql.UserID);
            Assert.Equal("a=b", sql.Password);
            Assert.False(sql.IntegratedSecurity);
            Assert.Equal(15, sql.ConnectTimeout);
        }

        [Fact]
        public void SspiSelectsWindowsSignIn()
        {
            // Integrated Security=SSPI must come out as IntegratedSecurity true.
            string ef = ConnectionUtilities.BuildGatewayConnectionStringForEntityFramework(
                "Data Source=localhost;Initial Catalog=MP_Gateway;Integrated Security=SSPI");

            var sql = new SqlConnectionStringBuilder(new EntityConnectionStringBuilder(ef).ProviderConnectionString);
            Assert.True(sql.IntegratedSecurity);
        }

        [Fact]
        public void YesSelectsWindowsSignIn()
        {
            // Trusted_Connection=yes is the other spelling of Windows sign-in and must give the
            // same result.
            string ef = ConnectionUtilities.BuildGatewayConnectionStringForEntityFramework(
                "Data Source=localhost;Initial Catalog=MP_Gateway;Trusted_Connection=yes");

            var sql = new SqlConnectionStringBuilder(new EntityConnectionStringBuilder(ef).ProviderConnectionString);
            Assert.True(sql.IntegratedSecurity);
        }
    }
}
