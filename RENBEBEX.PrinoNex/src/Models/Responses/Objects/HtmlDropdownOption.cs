/*
 * A dropdown option with a nullable long id and display text.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class HtmlDropdownOption
{
    public long? Id { get; set; }
    public string? DisplayText { get; set; }
}
