/*
 * Tests ConnectionFile on a connection list file in a fresh temporary folder, which is deleted
 * with its contents afterwards. The list names one existing and one missing connection file, and
 * only the existing one must become a connection, built with the given credentials.
 */
using System;
using System.IO;
using RENBEBEX.MPService.Common;
using Xunit;

namespace RENBEBEX.Legacy.Tests.Common
{
    public class ConnectionFileTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ConnectionFileTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void McFileListsEachExistingMeiFile_WithTheGivenCredentials()
        {
            string mei = Path.Combine(_dir, "one.mei");
            File.WriteAllText(mei, "SERVER=localhost\r\nDATABASE=MonitorPro\r\n");
            string mcl = Path.Combine(_dir, "all.mcl");
            // The list names two files but only one.mei exists, so Count is expected to be 1.
            File.WriteAllText(mcl, "CONNECTIONS=2\r\nCONNECTION1=" + mei + "\r\nCONNECTION2=" + Path.Combine(_dir, "missing.mei") + "\r\n");

            // With the trust flag false, "sa" and "pw" go into the string as User Id and Password,
            // after the SERVER and DATABASE values read from one.mei.
            var connections = new ConnectionFile(mcl, "", false, "sa", "pw");

            Assert.Equal(1, connections.Count);
            Assert.Equal("MonitorPro", connections.Connections[0].DatabaseName);
            Assert.Equal("Data Source=localhost;Initial Catalog=MonitorPro;Trusted_Connection=False;User Id=sa;Password=pw;",
                connections.Connections[0].ConnectionString);
        }
    }
}
