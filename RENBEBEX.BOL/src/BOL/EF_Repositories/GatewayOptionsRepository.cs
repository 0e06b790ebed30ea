/*
 * Reads and writes named settings kept as rows in Gateway.tblOptions, where each row is matched by
 * its sDefault text and its value is stored as a string in sLocal. The three generic readers fetch
 * the first matching row and return its raw text or parse it as an int or bool. They give null
 * when the row is missing or the text will not parse. The named getters wrap these readers with
 * fixed option names, and only the email reply mode can be written back.
 */
using RENBEBEX.BOL.EF_Repositories;
using BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using System.Linq;

namespace BOL.EF_Repositories
{
    public class GatewayOptionsRepository : BaseGatewayRepository, IGatewayOptionsRepository
    {
        /// <summary>
        /// Option names must equal the stored sDefault text exactly, because every lookup compares
        /// against it.
        /// </summary>
        private const string ResponseToEmailSenderTypeOptionName = "Email Processor Sender Response Mode";

        private const string HERE_SATELLITE_LAYER = "HERE Satellite Layer";
        private const string SentinelSatelliteLayer = "Sentinel Satellite Layer";
        private const string SentinelSatelliteLayerConfiguration = "Sentinel Satellite Layer Configuration";

        public bool? GetHERESatelliteLayerState()
        {
            return GetBooleanOptionsValue(HERE_SATELLITE_LAYER);
        }

        public string GetSentinelSatelliteLayers()
        {
            return GetOptionsValue(SentinelSatelliteLayerConfiguration);
        }
        public bool? GetSentinelSatelliteLayerState()
        {
            return GetBooleanOptionsValue(SentinelSatelliteLayer);
        }

        public ResponseToEmailSenderType GetResponseToEmailSenderType()
        {
            var value = GetIntegerOptionsValue(ResponseToEmailSenderTypeOptionName);

            if (value == null)
            {
                // A missing row and non-numeric text both fall back to None.
                return ResponseToEmailSenderType.None;
            }

            return (ResponseToEmailSenderType)value;
        }

        public void SaveResponseToEmailSenderType(ResponseToEmailSenderType responseType)
        {
            var option = Gateway.tblOptions.FirstOrDefault(x => x.sDefault == ResponseToEmailSenderTypeOptionName);
            if (option == null)
            {
                // No row is created when the option is absent, so the save silently does nothing.
                return;
            }

            // Stored as plain digits: an enum value of 2 becomes "2", which GetIntegerOptionsValue
            // parses back.
            option.sLocal = ((int)responseType).ToString(System.Globalization.CultureInfo.InvariantCulture);
            this.Gateway.SaveChanges();
        }

        public int? GetIntegerOptionsValue(string optionName)
        {
            int integerValue = 0;
            var options = Gateway.tblOptions.FirstOrDefault(x => x.sDefault == optionName);
            var value = false;
            if (options != null)
            {
                value = int.TryParse(options.sLocal, out integerValue);
            }

            if (value)
            {
                return integerValue;
            }

            return null;
        }

        public bool? GetBooleanOptionsValue(string optionName)
        {
            bool boolValue = false;
            var options = Gateway.tblOptions.FirstOrDefault(x => x.sDefault == optionName);
            // bool.TryParse accepts only true or false, ignoring case, so text such as 1 or yes
            // yields null.
            if (options != null && bool.TryParse(options.sLocal, out boolValue))
            {
                return boolValue;
            }

            return null;
        }

        public string GetOptionsValue(string optionName)
        {
            var options = Gateway.tblOptions.FirstOrDefault(x => x.sDefault == optionName);
            if (options != null)
            {
                return options.sLocal;
            }

            return null;
        }
    }
}
