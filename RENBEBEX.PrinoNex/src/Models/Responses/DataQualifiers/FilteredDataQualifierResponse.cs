/*
 * Holds the same id, name and description as DataQualifierResponse, without
 * StandardEntityResponse's inherited members.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.DataQualifiers;

public class FilteredDataQualifierResponse
{
    public int Id
    {
        get;
        set;
    }

    public string Name
    {
        get;
        set;
    }

    public string Description
    {
        get;
        set;
    }
}
