/*
 * Describes a data qualifier by id, name and description, adding the members inherited from
 * StandardEntityResponse.
 */
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.DataQualifiers;

public class DataQualifierResponse : StandardEntityResponse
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
