/*
 * Writes import log entries to the console, to a database log procedure and to the Windows event
 * log. LogMessageToDB is the main path: it truncates each text field, calls the log procedure and
 * returns the id of the new log row. That id can be passed back as the parent of later rows, which
 * builds a tree of related entries. If the database call throws, the error and the original
 * message go to the Windows event log instead. LogException uses the same database path. Every
 * method swallows its own exceptions, so logging never stops the caller.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.EF_Repositories;using RENBEBEX.DAL;

namespace MPImport
{
    public sealed class ErrorLogging
    {
        /// <summary>
        /// Sent as the process name on every database log row; callers may overwrite it before
        /// logging, as the file importer does.
        /// </summary>
        public string sProcessName = "SQL Importer";
        private readonly  ISettings settings;
        /// <summary>
        /// Read once at construction; a non-zero id picks the data layer by database id, and zero
        /// falls back to building it from the settings.
        /// </summary>
        private int currentDatabaseId = 0;

        public ErrorLogging(ISettings settings)
        {
            this.settings = settings;
            currentDatabaseId = settings.CurrentDatabaseID;
        }

        /// <summary>
        /// Log mesage to standard logging facility
        /// </summary>
        /// <param name="strMessage">Message to be logged</param>
        public void DisplayLogMessage(string strMessage)
        {
            try
            {
                // Show the message on the console
                Console.WriteLine(strMessage);
            }
            catch (Exception)
            {
                // There is no where to log any errors!
            }
        }

        public void DisplayException(Exception pException, string sProcedure)
        {
            try
            {
                Console.WriteLine("Error in :" + sProcedure + ":" + pException.Message);
            }
            catch (Exception)
            {
                // There is no where to log any errors!
            }
        }

        /// <summary>
        /// Returns the id of the new log row, read from the InputOutput record id parameter. If the
        /// call fails it returns the plRecordID passed in, and a null id becomes 0 through
        /// Convert.ToInt32. eventType is only used on the Windows event log fallback.
        /// </summary>
        public int LogMessageToDB(string strMessage, EventLogEntryType eventType = EventLogEntryType.Information, long plErrorNumber = 0, string psLocation = "", string psSource = @"MP5FileImporter", int piSeverity = 0, int? plParentID = 0, int? plRecordID = 0)
        {
            try
            {
                string sApplicationVersion = Application.ProductVersion;
                var plRecordIDsql = DataDBContext.CreateSqlParameter("piRecordID", plRecordID, SqlDbType.Int);
                plRecordIDsql.Direction = ParameterDirection.InputOutput;

                var repo = currentDatabaseId != 0 ? DalManager.MP5DAL(currentDatabaseId) : DalManager.MP5DAL(settings);
                // Each text is cut to its column limit before the call: message 1000 chars,
                // location and source 250, version 19. A 1200-char message keeps its first 1000
                // chars.
                repo.sp_AddDBLog(strMessage.Substring(0, Math.Min(strMessage.Length, 1000)), (int)plErrorNumber,
                    psLocation.Substring(0, Math.Min(psLocation.Length, 250)),
                    psSource.Substring(0, Math.Min(psSource.Length, 250)), piSeverity,
                    sApplicationVersion.Substring(0, Math.Min(sApplicationVersion.Length, 19)), plParentID,
                    plRecordIDsql, sProcessName);
                plRecordID = plRecordIDsql.Value as int?;

                // Reached only after a successful database write, so the console never shows
                // messages that went to the event log fallback.
                DisplayLogMessage(strMessage);
            }
            catch (Exception ex)
            {
                // Two event log entries are written: first the database failure, then the message
                // that could not be stored.
                LogMessageToWindows(ex.Message, EventLogEntryType.Error, psSource);
                LogMessageToWindows(strMessage, eventType, psSource);
            }

            return Convert.ToInt32(plRecordID, CultureInfo.InvariantCulture);
        }

        public void LogException(Exception pException, string sProcedure, int iCurrentMessage = 0)
        {
            try
            {
                // The procedure name becomes the location, severity is fixed at 10, and
                // iCurrentMessage is the parent log id.
                LogMessageToDB(pException.Message, EventLogEntryType.Error, 0L, sProcedure,
                    "MP5FileImporter", 10, iCurrentMessage);
            }
            catch (Exception)
            {
                // No where to log any errors
            }
        }

        public void LogMessageToWindows(string strMessage, EventLogEntryType eventType = EventLogEntryType.Information, string psSource = @"MP5FileImporter")
        {
            try
            {
                EventLog.WriteEntry(psSource, strMessage, eventType);
            }
            catch (Exception)
            {
                // There is no where to log any errors!
            }
        }
    }
}
