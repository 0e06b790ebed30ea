namespace RENBEBEX.PrinoNex.Models.Api.Request.SampleType
{
    /// <summary>
    /// Represents a request to validate a object name.
    /// </summary>
    public class SampleTypeValidateNameRequest
    {
        /// <summary>
        /// Gets the name of the object to be validated.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the ID of the sample type if the object is being updated.
        /// </summary>
        public int SampleTypeId { get; set; }

    }
}
