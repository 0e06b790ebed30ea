/*
 * Fills the value and placeholder attributes of every input element in Razor views with translated
 * text looked up by key. Both keys are optional, and a null or empty key leaves its attribute
 * untouched.
 */
using RENBEBEX.BOL.Interfaces.Services.Translations;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace RENBEBEX.PrinoNex.Infrastructure.TagHelpers;

[HtmlTargetElement("input")]
public class InputTranslationTagHelper : TagHelper
{
    private readonly ITranslationService _translationService;

    /// <summary>
    /// Set in markup through the value-key attribute, following Razor's kebab-case mapping of tag
    /// helper properties.
    /// </summary>
    public string ValueKey { get; set; }
    public string PlaceholderKey { get; set; }

    public InputTranslationTagHelper(ITranslationService translationService)
    {
        _translationService = translationService;
    }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        if (!string.IsNullOrEmpty(ValueKey))
        {
            string value = _translationService.GetTranslation(ValueKey);
            output.Attributes.Add("value", value);
        }

        if (!string.IsNullOrEmpty(PlaceholderKey))
        {
            string placeholder = _translationService.GetTranslation(PlaceholderKey);
            output.Attributes.Add("placeholder", placeholder);
        }
    }
}
