/*
 * Fills title, label, div, p, span and a elements that carry a translate-key attribute with the
 * translation for that key from the injected service. When is-title-case is set, the text is
 * title-cased and " - MP-Web" is appended, as for a page title. Elements without a key are left
 * unchanged.
 */
using RENBEBEX.BOL.Interfaces.Services.Translations;

using Microsoft.AspNetCore.Razor.TagHelpers;

using System.Globalization;

namespace RENBEBEX.PrinoNex.Infrastructure.TagHelpers;

[HtmlTargetElement("title")]
[HtmlTargetElement("label")]
[HtmlTargetElement("div")]
[HtmlTargetElement("p")]
[HtmlTargetElement("span")]
[HtmlTargetElement("a")]
public class TranslationTagHelper : TagHelper
{
    private readonly ITranslationService _translationService;

    public string TranslateKey { get; set; }

    public bool IsTitleCase { get; set; }

    public TranslationTagHelper(ITranslationService translationService)
    {
        _translationService = translationService;
    }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        if (!string.IsNullOrEmpty(TranslateKey))
        {
            var translation = _translationService.GetTranslation(TranslateKey);

            if (IsTitleCase)
            {
                // ToTitleCase uses the current culture and leaves words in all capitals unchanged.
                // For example, "user settings" becomes "User Settings - MP-Web".
                translation = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(translation) + " - MP-Web";
            }

            // Append adds the text, HTML-encoded, after any content the element already has.
            output.Content.Append(translation);
        }
    }
}
