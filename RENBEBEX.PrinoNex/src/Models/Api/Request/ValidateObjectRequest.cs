namespace RENBEBEX.PrinoNex.Models.Api.Request
{
    /// <summary>
    /// Represents a request to validate an object with a specified name.
    /// </summary>
    public class ValidateObjectRequest
    {
        /// <summary>
        /// Gets or sets the name of the object to be validated.
        /// </summary>
        public string Name { get; set; }
    }
}
