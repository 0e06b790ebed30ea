namespace RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;

/// <summary>
/// One container line on a sample template.
/// </summary>
public class SampleTemplateContainerRequest
{
    /// <summary>
    /// The container's type identifier.
    /// </summary>
    public int ContainerTypeId { get; set; }

    /// <summary>
    /// The container's type.
    /// </summary>
    public string? ContainerType { get; set; }

    /// <summary>
    /// Identifier of the container's preservative, paired with the Preservative text.
    /// </summary>
    public int PreservativeId { get; set; }

    /// <summary>
    /// The container's preservative.
    /// </summary>
    public string? Preservative { get; set; }

    /// <summary>
    /// The number of containers expected for a given sample template.
    /// </summary>
    public int Quantity { get; set; }
}
