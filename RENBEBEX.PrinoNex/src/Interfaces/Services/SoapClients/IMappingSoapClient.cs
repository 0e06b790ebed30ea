/*
 * Declares a disposable client that sends a KML string with an auth key and returns a string.
 */
using System;

namespace RENBEBEX.PrinoNex.Interfaces.Services.SoapClients
{
    public interface IMappingSoapClient : IDisposable
    {
        string CreateKML(string kml_string, string authKey);
    }
}
