/*
 * Holds the data edit comment switch, a default system culture name that starts as an empty string
 * rather than null, and a decimal symbol character.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class DataOptionsRequest
    {
        public bool RequireDataEditComment { get; set; }
        public string DefaultSystemCulture { get; set; } = string.Empty;
        public char DecimalSymbol { get; set; } = '0';
    }
}
