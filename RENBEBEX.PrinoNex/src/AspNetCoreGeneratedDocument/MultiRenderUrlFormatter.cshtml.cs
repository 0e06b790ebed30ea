/*
 * Renders one report-widget cell as a link whose icon and export type both follow the column's
 * configured name. The onclick handler calls openSelectionReport with three row values and that
 * export type. A null model renders nothing. The anchor goes through TranslationTagHelper before
 * it is written. The icon branches in ExecuteAsync and the cases in GetExportType match on the
 * same names, "Word" and "Crystal Report", with PDF for anything else, so the two must be changed
 * together.
 */
namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using RENBEBEX.PrinoNex.Infrastructure.TagHelpers;
    using RENBEBEX.PrinoNex.Models;

    internal sealed class Views_Dashboard_Widgets_ReportWidget_MultiRenderUrlFormatter : RazorPage<ListWidgetCellFormatterViewModel>
    {
        private TagHelperExecutionContext __tagHelperExecutionContext;
        private TagHelperScopeManager __backed__tagHelperScopeManager;
        private TranslationTagHelper __RENBEBEX_PrinoNex_Infrastructure_TagHelpers_TranslationTagHelper;
        private readonly TagHelperRunner __tagHelperRunner = new TagHelperRunner();

        /// <summary>
        /// Created on first use and bound to the page's writing-scope callbacks, so the anchor's
        /// child content is buffered for the tag helper instead of going straight to the page.
        /// </summary>
        private TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }

        public override async Task ExecuteAsync()
        {
            // With no model the page writes nothing, not even the surrounding line breaks.
            if (Model == null)
            {
                return;
            }

            WriteLiteral("\r\n");
            // The lambda writes the icon only when the child content is requested. Names are
            // compared exactly and case-sensitively, so "word" gets the PDF icon.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("a", TagMode.StartTagAndEndTag, "88db770d73870f280ad7d1a4c1c04a2f17e09610a7ef633300a07fdff810970f3872", () =>
            {
                WriteLiteral("\r\n");
                string columnName = Model.ColumnConfiguration.Name;
                if (columnName == "Word")
                {
                    WriteLiteral("            <i class=\"far fa-file-word fa-2x\" title=\"Word Document\"></i>\r\n");
                }
                else if (columnName == "Crystal Report")
                {
                    WriteLiteral("            <i class=\"icon icon-file-crystal-o icon-2x\" title=\"Crystal Report\"></i>\r\n");
                }
                else
                {
                    WriteLiteral("            <i class=\"far fa-file-pdf fa-2x\" title=\"PDF\"></i>\r\n");
                }
                return Task.CompletedTask;
            });
            // A fresh tag helper is created on each render and must be added to the context before
            // the attributes and the run.
            __RENBEBEX_PrinoNex_Infrastructure_TagHelpers_TranslationTagHelper = CreateTagHelper<TranslationTagHelper>();
            __tagHelperExecutionContext.Add(__RENBEBEX_PrinoNex_Infrastructure_TagHelpers_TranslationTagHelper);
            // The onclick value is built from literal pieces and row values. Each row value goes
            // through JsString, so a quote inside a cell cannot end its single-quoted argument.
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "onclick", 9, HtmlAttributeValueStyle.DoubleQuotes);
            AddHtmlAttributeValue("", 101, "openSelectionReport('", 101, 21, true);
            AddHtmlAttributeValue("", 122, JsString(Model.DataRow.Columns[2].Value), 122, 33, false);
            AddHtmlAttributeValue("", 155, "','", 155, 3, true);
            // For the name "Crystal Report" this argument is 'creport'.
            AddHtmlAttributeValue("", 158, GetExportType(Model.ColumnConfiguration.Name), 158, 46, false);
            AddHtmlAttributeValue("", 204, "', '", 204, 4, true);
            AddHtmlAttributeValue("", 207, JsString(Model.DataRow.Columns[6].Value), 207, 33, false);
            AddHtmlAttributeValue("", 240, "', '", 240, 4, true);
            AddHtmlAttributeValue("", 242, JsString(Model.DataRow.Columns[7].Value), 242, 33, false);
            AddHtmlAttributeValue("", 275, "')", 275, 2, true);
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When the helper left the content untouched, this runs the lambda above to produce
            // the icon.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End pops this anchor's scope and must pair with the Begin above.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n\r\n");
        }

        /// <summary>
        /// Maps "Word" to "doc" and "Crystal Report" to "creport". Any other value, null included,
        /// falls to the discard and gives "pdf".
        /// </summary>
        public string GetExportType(string columnName) => columnName switch { "Word" => "doc", "Crystal Report" => "creport", _ => "pdf" };

        /// <summary>
        /// A null value becomes an empty string before encoding, so the argument is written as ''
        /// rather than failing.
        /// </summary>
        private static string JsString(object value) => JavaScriptEncoder.Default.Encode(Convert.ToString(value) ?? string.Empty);

        [RazorInject]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [RazorInject]
        public IUrlHelper Url { get; private set; }
        [RazorInject]
        public IViewComponentHelper Component { get; private set; }
        [RazorInject]
        public IJsonHelper Json { get; private set; }
        [RazorInject]
        public IHtmlHelper<ListWidgetCellFormatterViewModel> Html { get; private set; }
    }
}
