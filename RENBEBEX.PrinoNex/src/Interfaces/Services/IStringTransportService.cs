/*
 * Declares encoding plain text into a string; no decoding method is part of this contract.
 */
namespace RENBEBEX.PrinoNex.Interfaces.Services
{
    public interface IStringTransportService
    {
        string Encode(string unencodedText);
    }
}
