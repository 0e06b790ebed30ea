/*
 * Tests LogFileParser.ReadEventLog on small log files whose lines hold number, time, level, source
 * and message separated by "|". The checks cover which entries become list items, their image keys
 * and text, and how the parser moves its last displayed time and number forward.
 */
using System;
using System.IO;
using System.Linq;
using RENBEBEX.MPService.Manager;
using Xunit;

namespace RENBEBEX.Legacy.Tests.Manager
{
    public class LogFileParserTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");

        public void Dispose()
        {
            File.Delete(_path);
        }

        [Fact]
        public void ReadEventLog_ShowsOnlyEntriesAfterTheLastDisplayed()
        {
            // Lines end with both \r\n and \n, and both must be split correctly.
            File.WriteAllText(_path,
                "1|2026-01-02 10:00:00.000|INFO|MonitorProService|Starting up\r\n" +
                "2|2026-01-02 10:00:00.000|WARN|MonitorProService|No database\n" +
                "3|2026-01-02 10:05:00.000|ERROR|MonitorProService|Failed\n");
            // The parser has already shown entry 1 at 10:00, so entry 1 is skipped. Entry 2 has
            // the same time but a higher number and is shown. Entry 3 is later and is shown too,
            // leaving 10:05 and 3 as the new last displayed values.
            var parser = new LogFileParser(new DateTime(2026, 1, 2, 10, 0, 0), 1);

            var items = parser.ReadEventLog(_path).ToList();

            // WARN and ERROR map to the image keys "Warning" and "Error"; the message is the
            // item's second sub-item.
            Assert.Equal(new[] { "Warning", "Error" }, items.Select(i => i.ImageKey));
            Assert.Equal("No database", items[0].SubItems[1].Text);
            Assert.Equal(new DateTime(2026, 1, 2, 10, 5, 0), parser.LastDisplayLogTime);
            Assert.Equal(3, parser.LastDisplayLogNumber);
        }

        [Fact]
        public void ReadEventLog_SkipsALineWithoutTheFiveFields()
        {
            File.WriteAllText(_path,
                "a line without fields\n" +
                "1|2026-01-02 10:00:00.000|DEBUG|MonitorProService|Reading\n");
            // Starting from DateTime.MinValue and number 0 lets every valid entry through, so only
            // the malformed first line can drop out; DEBUG maps to "Debugging".
            var parser = new LogFileParser(DateTime.MinValue, 0);

            var items = parser.ReadEventLog(_path).ToList();

            Assert.Equal(new[] { "Debugging" }, items.Select(i => i.ImageKey));
        }
    }
}
