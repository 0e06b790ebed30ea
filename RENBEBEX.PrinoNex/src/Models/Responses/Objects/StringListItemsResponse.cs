/*
 * A value and name pair whose value is held as text, built from an int, from a Guid, or left unset
 * by the parameterless constructor.
 */
using System.Globalization;


namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class StringListItemsResponse
{
    public StringListItemsResponse(int value, string name)
    {
        // Invariant culture writes -5 as "-5" whatever the current culture is.
        Value = value.ToString(CultureInfo.InvariantCulture);
        Name = name;
    }

    public StringListItemsResponse(Guid value, string name)
    {
        Value = value.ToString();
        Name = name;
    }

    public StringListItemsResponse() { }

    public string? Value { get; set; }
    public string? Name { get; set; }
}
