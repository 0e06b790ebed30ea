/*
 * Reads deployment settings from appSettings. The repository's connection string comes from a
 * separate JSON file whose path is the WebAppSettings setting, and each call rereads its source.
 */
using System.Configuration;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RENBEBEX.Reports.Infrastructure
{
    public class SettingsConfiguration
    {
        public string GetConnectionString()
        {
            var webAppSettingsFileName = ConfigurationManager.AppSettings.Get("WebAppSettings");
            var connectionStringName = ConfigurationManager.AppSettings.Get("ConnectionStringName");
            using (StreamReader file = File.OpenText(webAppSettingsFileName))
            {
                var jsonString = file.ReadToEnd();
                var json = JsonConvert.DeserializeObject(jsonString);
                // Expects a top-level ConnectionStrings object, e.g.
                // {"ConnectionStrings":{"Main":"..."}} with ConnectionStringName set to Main.
                return ((JObject)json)["ConnectionStrings"][connectionStringName].Value<string>();
            }
        }

        public bool GetLoadFromConnectionString()
        {
            var value = ConfigurationManager.AppSettings.Get("LoadFromConnectionString");
            // The match is case-insensitive, so "True" and "TRUE" give true and any other text
            // gives false. The setting must be present, because a null value throws here.
            bool loadFromConnectionString = value.ToUpperInvariant() == "TRUE";
            return loadFromConnectionString;
        }

        public string ErrorPage()
        {
            return ConfigurationManager.AppSettings.Get("ErrorPage");
        }
    }
}
