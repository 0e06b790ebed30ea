/*
 * Immutable pairing of company code and key, both fixed by the constructor.
 */
namespace RENBEBEX.BOL.Domain.Security;

public class LicenceKey
{    
    public LicenceKey(string companyCode, string key)
    {
        Key = key;
        CompanyCode = companyCode;
    }

    public string Key { get; }
    public string CompanyCode { get; }
}
