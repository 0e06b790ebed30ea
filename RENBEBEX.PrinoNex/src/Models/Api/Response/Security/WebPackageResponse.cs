/*
 * Lists one web package with its id and name, and the counts granted and used. It has the same
 * shape as PackageFeatureResponse.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Security
{
    public class WebPackageResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Granted { get; set; }
        public int Used { get; set; }
    }
}
