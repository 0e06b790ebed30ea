namespace RENBEBEX.DAL.Results.Documents;
#pragma warning disable CS1591
/// <summary>
/// Wraps one byte lObjectTypeId, so values lie in 0 to 255.
/// </summary>
public class GetObjectTypesWithImagesResult
{
    public byte lObjectTypeId { get; set; }
}
