/*
 * Loads secrets into a ConfigurationSettings object, and saves secrets given as connection
 * strings.
 */
namespace RENBEBEX.MPService.Interfaces.Services.Configuration;
using System.Collections.Generic;
using RENBEBEX.MPService.Domain.Configuration;

public interface IConfigurationSettingService
{
    void LoadSecrets(ConfigurationSettings configurationSettings);
    void SaveSecrets(IEnumerable<ConnectionString> connectionStrings);
}
