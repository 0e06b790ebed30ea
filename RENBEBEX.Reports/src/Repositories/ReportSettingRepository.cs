/*
 * Turns a report token into a complete ReportSettings by querying the settings database through
 * stored procedures. GetSettings runs LoadReportSettings, then LoadDatabaseSettings to fill the
 * server and credentials. Only when that succeeds does it run LoadParameters and ReportAccess. It
 * returns null for an unknown token or an unresolved database, and every step opens its own
 * connection with the configured connection string.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using RENBEBEX.Reports.Domain;
using RENBEBEX.Reports.Infrastructure;

namespace RENBEBEX.Reports.Repositories
{
    public class ReportSettingRepository
    {
        private readonly string _connectionString;
        private readonly bool _loadFromConnectionString;

        /// <summary>
        /// Reads the JSON connection string file and the load mode once per repository instance.
        /// </summary>
        public ReportSettingRepository(SettingsConfiguration settingsConfiguration)
        {
            _connectionString = settingsConfiguration.GetConnectionString();
            _loadFromConnectionString = settingsConfiguration.GetLoadFromConnectionString();
        }

        public ReportSettings GetSettings(string reportToken)
        {
            var reportSettings = LoadReportSettings(reportToken);
            if (reportSettings != null)
            {
                var loaded = LoadDatabaseSettings(reportSettings);
                if (loaded)
                {
                    LoadParameters(reportSettings);
                    ReportAccess(reportSettings);
                }
                else
                {
                    reportSettings = null;
                }
            }
            return reportSettings;
        }
        
        private ReportSettings LoadReportSettings(string reportToken)
        {
            ReportSettings reportSettings = null;
            using (var conn = new SqlConnection(_connectionString))
            {
                // The command text is a batch that calls the procedure with the bound parameter
                // and runs as plain text.
                using (var cmd = new SqlCommand("dbo.usp_ReportSetting_Load @psReportToken", conn))
                {
                    cmd.Parameters.AddWithValue("@psReportToken", reportToken);
                    conn.Open();
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read; a token with no row yields null.
                        if (reader.Read())
                        {
                            reportSettings = new ReportSettings();
                            reportSettings.Id = reader.GetInt32(reader.GetOrdinal("lReportSettingID"));
                            reportSettings.DatabaseId = reader.GetInt32(reader.GetOrdinal("lDatabaseID"));
                            reportSettings.CultureLCID = reader.GetInt32(reader.GetOrdinal("lCultureLCID"));
                            reportSettings.ReportFile = reader.GetString(reader.GetOrdinal("sReportFile"));
                            // Any integer is cast; values outside the enum are handled as PDF by
                            // the page.
                            reportSettings.ExportType = (ExportType)reader.GetInt32(reader.GetOrdinal("lExportType"));
                        }
                    }
                }
            }

            return reportSettings;
        }

        private bool LoadDatabaseSettings(ReportSettings reportSettings)
        {
            bool loaded = false;
            // In connection-string mode the report runs against the same server and database as
            // the settings store, and loading always succeeds.
            if (_loadFromConnectionString)
            {
                var sqlBuilder = new SqlConnectionStringBuilder(_connectionString);
                reportSettings.Server = sqlBuilder.DataSource;
                reportSettings.Database = sqlBuilder.InitialCatalog;
                reportSettings.IntegratedSecurity = sqlBuilder.IntegratedSecurity;
                reportSettings.Password = sqlBuilder.Password;
                reportSettings.Username = sqlBuilder.UserID;
                loaded = true;
            }
            else
            {
                using (var conn = new SqlConnection(_connectionString))
                {
                    using (var cmd = new SqlCommand("dbo.usp_Database_Load", conn))
                    {
                        conn.Open();
                        using (var reader = cmd.ExecuteReader())
                        {
                            // Every database row is scanned and compared with DatabaseId. With
                            // duplicate IDs the last match wins, and no match leaves loaded false.
                            while (reader.Read())
                            {
                                if (reader.GetInt32(reader.GetOrdinal("lDatabaseID")) == reportSettings.DatabaseId)
                                {
                                    reportSettings.Server = reader.GetString(reader.GetOrdinal("ServerName"));
                                    reportSettings.Database = reader.GetString(reader.GetOrdinal("DatabaseName"));
                                    reportSettings.IntegratedSecurity = reader.GetBoolean(reader.GetOrdinal("IsWinAuth"));
                                    // GetString throws on a database NULL, so Password and
                                    // Username must be non-null even for Windows-authenticated
                                    // rows.
                                    reportSettings.Password = reader.GetString(reader.GetOrdinal("Password"));
                                    reportSettings.Username = reader.GetString(reader.GetOrdinal("Username"));
                                    loaded = true;
                                }
                            }
                        }
                    }
                }
            }

            return loaded;
        }

        private void LoadParameters(ReportSettings reportSettings)
        {
            using (var conn = new SqlConnection(_connectionString))
            {
                using (var cmd = new SqlCommand("dbo.usp_ReportSetting_Parameter_List @plReportSettingID", conn))
                {
                    cmd.Parameters.AddWithValue("@plReportSettingID", reportSettings.Id);
                    conn.Open();
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Rows are appended in reader order and duplicates are kept; the page uses
                        // the first pair whose name matches.
                        while (reader.Read())
                        {
                            reportSettings.ReportParameters.Add(new KeyValuePair<string, string>(
                                key: reader.GetString(reader.GetOrdinal("sName")),
                                value: reader.GetString(reader.GetOrdinal("sValue"))));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records that the report was accessed. It runs only after both the settings and the
        /// database have resolved, and with the page's session cache that is once per session per
        /// token.
        /// </summary>
        private void ReportAccess(ReportSettings reportSettings)
        {
            using (var conn = new SqlConnection(_connectionString))
            {
                using (var cmd = new SqlCommand("dbo.usp_ReportSetting_Accessed @plReportSettingID", conn))
                {
                    cmd.Parameters.AddWithValue("@plReportSettingID", reportSettings.Id);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
