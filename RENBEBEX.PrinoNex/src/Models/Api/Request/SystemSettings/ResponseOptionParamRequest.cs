namespace RENBEBEX.PrinoNex.Models.Api.Request.SystemSettings
{
    /// <summary>
    /// Represents a request to check email attachment settings.
    /// </summary>
    public class ResponseOptionParamRequest
    {
        /// <summary>
        /// Gets the response to email sender type.
        /// </summary>
        public int ResponseToEmailSenderType { get; set; }
    }
}
