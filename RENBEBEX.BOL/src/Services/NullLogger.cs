/*
 * Implements ILogger with methods that ignore every message, for callers needing a logger without
 * output.
 */
using RENBEBEX.BOL.Interfaces.Services;

namespace RENBEBEX.BOL.Services
{
    public class NullLogger : ILogger
    {
        public void Debug(string message) { }
        public void Info(string message) { }
        public void Error(string message) { }
    }
}
