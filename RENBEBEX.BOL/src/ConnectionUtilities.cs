/*
 * Builds an Entity Framework style SQL Server connection string from server, database and
 * credential inputs. The public method chooses integrated or SQL login and hands off to a private
 * overload, which quotes each value before placing it in a fixed template.
 */
namespace RENBEBEX.BOL {
    public static class ConnectionUtilities {
        public static string BuildDataDBConnectionStringForEntityFramework(string server, string database, bool isWinAuth, string username, string password) {
            string _ConnectionString = "";
            if (isWinAuth) {
                // Credentials are replaced with empty strings here, so the result carries blank
                // User id and Password entries.
                _ConnectionString = BuildDataDBConnectionStringForEntityFramework(server, database, string.Empty, string.Empty, true);
            }
            else {
                _ConnectionString = BuildDataDBConnectionStringForEntityFramework(server, database, username, password, false);
            }
            return (_ConnectionString);
        }

        private static string BuildDataDBConnectionStringForEntityFramework(string dataSource, string database, string user, string password, bool isWinAuth) {
            string quotedDataSource = QuoteConnectionStringValue(dataSource);
            string quotedDatabase = QuoteConnectionStringValue(database);
            string quotedUser = QuoteConnectionStringValue(user);
            string quotedPassword = QuoteConnectionStringValue(password);

            // isWinAuth is formatted as True or False.
            return string.Format("data source={0};initial catalog={1};integrated security={2};User id={3};Password={4};MultipleActiveResultSets=True;App=EntityFramework",
                                 quotedDataSource,
                                 quotedDatabase,
                                 isWinAuth,
                                 quotedUser,
                                 quotedPassword);
        }

        /// <summary>
        /// Null or empty input is returned unchanged. A value is wrapped in double quotes, with any
        /// inner double quote doubled, when it contains a semicolon, equals sign or quote, or has
        /// leading or trailing whitespace; for example, pa;ss becomes "pa;ss".
        /// </summary>
        private static string QuoteConnectionStringValue(string value) {
            if (string.IsNullOrEmpty(value)) return value;
            if (value.IndexOfAny(new[] { ';', '=', '"', '\'' }) < 0 && value.Trim() == value) return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
