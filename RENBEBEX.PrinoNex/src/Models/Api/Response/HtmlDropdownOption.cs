/*
 * One dropdown option: a display text and a nullable long id, so an option can carry no id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response
{
    public class HtmlDropdownOption
    {
        public long? Id { get; set; }
        public string DisplayText { get; set; }
    }
}
