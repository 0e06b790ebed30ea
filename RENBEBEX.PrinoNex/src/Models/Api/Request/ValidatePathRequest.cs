namespace RENBEBEX.PrinoNex.Models.Api.Request
{
    /// <summary>
    /// Request carrying a path for validation.
    /// </summary>
    public class ValidatePathRequest
    {
        /// <summary>
        /// Gets or sets the path of the object to be validated.
        /// </summary>
        public string Path { get; set; }

    }
}
