/*
 * Gives chart managers a shared helper that parses a run of comma-separated JSON values, which may
 * end in a comma, by wrapping it in square brackets and deserializing it as a JSON array.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RENBEBEX.BOL.Managers.Charting
{
    public abstract class BaseChartManager
    {
        protected BaseChartManager()
        {
        }

        protected static JArray ParseJsonData(string rawData)
        {
            var length = rawData.Length;

            // Only one trailing comma is dropped, so "1,2," parses as [1,2]. The rawData argument
            // must not be null, because its Length is read first.
            if (rawData.EndsWith(",", true, CultureInfo.InvariantCulture))
            {
                length--;
            }

            return JsonConvert.DeserializeObject<JArray>(string.Format(CultureInfo.InvariantCulture, "[{0}]", rawData.Substring(0, length)));
        }
    }
}
