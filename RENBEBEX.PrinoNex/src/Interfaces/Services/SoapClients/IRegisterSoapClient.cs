/*
 * Disposable client contract for registering a server with machine details, recording activity
 * logs and updating feature usage. Each call carries a company code, a machine name and an API
 * key.
 */
using QuadeDor;

namespace RENBEBEX.PrinoNex.Interfaces.Services.SoapClients;

public interface IRegisterSoapClient : IDisposable
{
    Task<string> RegisterServerAsync(string companyCode, string machineName, string osVersion, long processors, string osCulture, string osName, long memoryGB, string apiKey, string appVersion);
    Task<RecordActivityResponse> RecordActivityAsync(string companyCode, string machineName, string apiKey, ActivityLog[] aActivityLog);
    Task UpdateUsageAsync(string companyCode, string machineName, long featureId, long numberUsed, string featureUsage, string apiKey);
}
