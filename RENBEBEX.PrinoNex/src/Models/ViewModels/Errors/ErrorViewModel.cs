/*
 * Carries an optional status code, a link and an embed flag.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Errors;

public class ErrorViewModel
{
    public int? Code { get; set; }

    public string Href { get; set; }

    public bool Embed { get; set; }
}
