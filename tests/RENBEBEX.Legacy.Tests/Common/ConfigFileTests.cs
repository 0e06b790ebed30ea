/*
 * Tests ConfigFile against small XML files, each written to a per-test temporary path. Each test
 * builds the file through Write, reads or changes settings, and calls Save where it needs to. It
 * then reopens the file or reads its raw text. Together the tests pin down typed read and save,
 * defaults, moving an old element name to a new one, and empty values. They also cover an expected
 * error when writing a setting the file lacks, and how gateway databases and applications are
 * stored.
 */
using System;
using System.IO;
using RENBEBEX.MPService.Common;
using Xunit;

namespace RENBEBEX.Legacy.Tests.Common
{
    public class ConfigFileTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own GUID-named file,
        /// which Dispose deletes afterwards.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            File.Delete(_path);
        }

        /// <summary>
        /// Wraps the given setting elements in a configuration root that also holds empty
        /// applications and GatewayDatabases elements. It writes that to _path and opens it with a
        /// fresh ConfigFile.
        /// </summary>
        private ConfigFile Write(string settings)
        {
            File.WriteAllText(_path, "<?xml version=\"1.0\"?><configuration>" + settings +
                                     "<applications /><GatewayDatabases /></configuration>");
            return new ConfigFile(_path);
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            var config = Write("<TcpPort value=\"8085\" /><debug value=\"false\" />");
            Assert.Equal(8085, config.TcpPort);

            // Both changes must survive Save and a second ConfigFile on the same path; debug goes
            // from "false" in the file to true.
            config.TcpPort = 9000;
            config.DebugMode = true;
            config.Save();

            var reread = new ConfigFile(_path);
            Assert.Equal(9000, reread.TcpPort);
            Assert.True(reread.DebugMode);
        }

        [Fact]
        public void MissingSettingGetsItsDefault_AndAnOldNameIsMigrated()
        {
            // Only ImporterRunMins is in the file, so MaxImporters falls back to 5 while the
            // timeout of 45 is read from the old name. After Save it appears under
            // ImporterTimeoutInMinutes, and the old element is gone.
            var config = Write("<ImporterRunMins value=\"45\" />");

            Assert.Equal(5, config.MaxImporters);
            Assert.Equal(45, config.ImporterTimeoutInMinutes);
            config.Save();

            string xml = File.ReadAllText(_path);
            Assert.DoesNotContain("ImporterRunMins", xml);
            Assert.Contains("<ImporterTimeoutInMinutes value=\"45\" />", xml);
        }

        [Fact]
        public void ClearedSettingIsSavedEmpty()
        {
            var config = Write("<ConnectionPassword value=\"secret\" />");

            // An empty string must come back as "" after the round trip, not as the earlier value.
            config.ConnectionPassword = "";
            config.Save();

            Assert.Equal("", new ConfigFile(_path).ConnectionPassword);
        }

        [Fact]
        public void WritingASettingThatIsNotInTheFileRaisesAnError()
        {
            // ConnectionFile has no element in this file, so assigning it is expected to throw.
            var config = Write("");

            Assert.ThrowsAny<Exception>(() => config.ConnectionFile = "x.mcl");
        }

        [Fact]
        public void GatewayDatabaseIsStoredUnderItsShortName_AndRemovedByTheFullName()
        {
            var config = Write("");

            // The full name "Sales_Gateway" is listed as "Sales", its DatabaseName setting keeps
            // the full name, and removing it by the full name empties the list.
            config.SaveGatewayDB("localhost", "Sales_Gateway", true, "", "");
            Assert.Equal(new[] { "Sales" }, config.GatewayDatabaseList);
            Assert.Equal("Sales_Gateway", config.GatewayDBSettings("Sales", "DatabaseName"));

            config.RemoveGatewayDatabase("Sales_Gateway");
            Assert.Empty(config.GatewayDatabaseList);
        }

        [Fact]
        public void InbuiltEmailProcessorIsSavedWithoutAPath()
        {
            var config = Write("");

            // An inbuilt EmailProcessor application is saved with its kind, while its Path and
            // Timeout read back as empty strings.
            config.SaveApp(new MPServiceCommon.MP5Application { Name = "Mail", Interval = 5, InbuiltApp = MPServiceCommon.MP5Application.eInbuiltApp.EmailProcessor });

            Assert.Equal(new[] { "Mail" }, config.ApplicationList);
            Assert.Equal("EmailProcessor", config.AppData("Mail", "InbuiltApp"));
            Assert.Equal("", config.AppData("Mail", "Path"));
            Assert.Equal("", config.AppData("Mail", "Timeout"));
        }
    }
}
