/*
 * Reports a package feature by id and name, with a granted count and a used count.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Security
{
    public class PackageFeatureResponse
    {
        // Properties
        public int Id { get; set; }

        public string? Name { get; set; }

        public int Granted { get; set; }

        public int Used { get; set; }
    }
}
