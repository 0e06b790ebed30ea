/*
 * Carries a custom form's id, name and form page text; both strings start empty rather than null.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.CustomForms
{
    public class CustomFormResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string FormPage { get; set; } = string.Empty;
    }
}
