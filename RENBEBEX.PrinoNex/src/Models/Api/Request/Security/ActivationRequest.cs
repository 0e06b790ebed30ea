namespace RENBEBEX.PrinoNex.Models.Api.Request.Security
{
    /// <summary>
    /// Request to activate a product with a code and key. ShowKey says whether the key should be
    /// displayed.
    /// </summary>
    public class ActivationRequest
    {
        /// <summary>
        /// Gets the activation code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets the activation key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets a value indicating whether the key should be shown.
        /// </summary>
        public bool ShowKey { get; set; }
    }
}
