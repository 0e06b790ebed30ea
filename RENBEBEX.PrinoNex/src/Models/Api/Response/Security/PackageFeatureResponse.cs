/*
 * Lists one package feature with its id and name, and how many are granted and how many are used.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Security
{
    public class PackageFeatureResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Granted { get; set; }
        public int Used { get; set; }
    }
}
