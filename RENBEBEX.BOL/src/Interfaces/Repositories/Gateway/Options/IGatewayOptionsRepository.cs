using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options
{
    /// <summary>
    /// Repository for Gateway specific options
    /// </summary>
    public interface IGatewayOptionsRepository
    {
        /// <summary>
        /// Returns null when the option is unset.
        /// </summary>
        bool? GetHERESatelliteLayerState();
        /// <summary>
        /// Unlike the other getters, this return type is non-nullable.
        /// </summary>
        string GetSentinelSatelliteLayers();
        bool? GetSentinelSatelliteLayerState();
        int? GetIntegerOptionsValue(string optionName);
        bool? GetBooleanOptionsValue(string optionName);
        /// <summary>
        /// Returns the raw option value, or null when it is absent.
        /// </summary>
        string? GetOptionsValue(string optionName);
        /// <summary>
        /// Stores the e-mail processor's sender response mode; does nothing when the option row is absent.
        /// </summary>
        void SaveResponseToEmailSenderType(ResponseToEmailSenderType responseType);
    }
}
