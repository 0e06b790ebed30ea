/*
 * Reads and writes named gateway options. Each option is a row found by matching its sDefault text
 * to a fixed name, and its value is held as text in sLocal. The satellite-layer getters pass a
 * constant name to the generic readers, which return that text parsed as a boolean or an integer,
 * or unchanged. The typed readers return null both for a missing row and for text that does not
 * parse, so callers cannot tell the two apart.
 */
using System.Linq.Expressions;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using RENBEBEX.DAL.Gateway.Entities.Options;

namespace RENBEBEX.DAL.Gateway.Repositories.Options;

public class GatewayOptionsRepository : BaseRepository, IGatewayOptionsRepository
{
    /// <summary>
    /// Lookups compare sDefault by equality, so these names must match the stored text exactly.
    /// </summary>
    private const string _hereSatelliteLayer    = "HERE Satellite Layer";
    private const string _sentinelSatelliteLayer = "Sentinel Satellite Layer";
    private const string _sentinelSatelliteLayerConfiguration = "Sentinel Satellite Layer Configuration";
    private const string _responseToEmailSenderTypeOptionName = "Email Processor Sender Response Mode";

    public bool? GetHERESatelliteLayerState()
    {
        return GetBooleanOptionsValue(_hereSatelliteLayer);
    }

    public string GetSentinelSatelliteLayers()
    {
        return GetOptionsValue(_sentinelSatelliteLayerConfiguration);
    }

    public bool? GetSentinelSatelliteLayerState()
    {
        return GetBooleanOptionsValue(_sentinelSatelliteLayer);
    }

    public void SaveResponseToEmailSenderType(ResponseToEmailSenderType responseType)
    {
        // The option row is never created here, so when it is absent the save does nothing.
        var option = Gateway.tblOptions.FirstOrDefault(x => x.sDefault == _responseToEmailSenderTypeOptionName);
        if (option == null)
        {
            return;
        }

        // Stored as the enum's integer in invariant text, as GetIntegerOptionsValue reads it.
        option.sLocal = ((int)responseType).ToString(System.Globalization.CultureInfo.InvariantCulture);
        Gateway.SaveChanges();
    }

    public int? GetIntegerOptionsValue(string optionName)
    {
        var value     = 0;
        var parsed   = false;
        var option = Gateway.tblOptions.FirstOrDefault(x => x.sDefault == optionName);

        if (option != null)
        {
           // With no culture argument, int.TryParse uses the current culture and integer style:
           // "42" gives 42, " 7 " gives 7, and "abc" or a null sLocal gives null.
           parsed = int.TryParse(option.sLocal,
                                       out value);
        }

        if (parsed) return value;

        return null;
    }

    public bool? GetBooleanOptionsValue(string optionName)
    {
        var option = Gateway.tblOptions.FirstOrDefault(x => x.sDefault == optionName);

        if (option != null)
        {
            // bool.TryParse accepts only true or false, ignoring case and surrounding spaces, so
            // "True" gives true while "1" or "yes" gives null.
            var parsed = bool.TryParse(option.sLocal,
                                       out var value);

            if (parsed) return value;
        }

        return null;
    }

    public string GetOptionsValue(string optionName)
    {
        var option = Gateway.tblOptions.FirstOrDefault(x => x.sDefault == optionName);

        if (option != null)
        {
            return option.sLocal;
        }

        return null;
    }
}
