#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Dashboard/Widgets/GraphWidget/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Dashboard_Widgets_GraphWidget_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<global::RENBEBEX.PrinoNex.Models.GraphWidgetViewModel>
    {
        private static readonly TagHelperAttribute __tagHelperAttribute_0 = new TagHelperAttribute("style", new HtmlString("margin-top: 10px"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_1 = new TagHelperAttribute("class", new HtmlString("col-xs-12"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_2 = new TagHelperAttribute("class", new HtmlString("graph-container"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_3 = new TagHelperAttribute("class", new HtmlString("col-xs-6"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_4 = new TagHelperAttribute("class", new HtmlString("col-xs-6 text-right"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_5 = new TagHelperAttribute("class", new HtmlString("row"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_6 = new TagHelperAttribute("class", new HtmlString("graph-footer col-xs-12"), HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_7 = new TagHelperAttribute("type", new HtmlString("text/javascript"), HtmlAttributeValueStyle.DoubleQuotes);

        private TagHelperExecutionContext __tagHelperExecutionContext;
        private TagHelperRunner __tagHelperRunner = new TagHelperRunner();
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private TagHelperScopeManager __backed__tagHelperScopeManager = null;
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
        private global::RENBEBEX.PrinoNex.Infrastructure.TagHelpers.TranslationTagHelper __RENBEBEX_PrinoNex_Infrastructure_TagHelpers_TranslationTagHelper;
        private global::WebOptimizer.Taghelpers.ScriptTagHelper __WebOptimizer_Taghelpers_ScriptTagHelper;

        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
 if (Model == null)
{
    return;
}

            WriteLiteral("\r\n<!-- plot container -->\r\n");
            await WriteTranslatedDivAsync("b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd366707", async () =>
            {
                WriteLiteral("\r\n    ");
                await WriteTranslatedDivAsync("b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd366992", async () =>
                {
                    WriteLiteral("\r\n        ");
                    await WriteTranslatedDivAsync("b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd367289", async () =>
                    {
                        WriteLiteral("\r\n            ");
                        await WriteTranslatedDivAsync("b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd367598", async () =>
                        {
                            WriteLiteral("\r\n                ");
                            await WriteTranslatedDivAsync("b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd367919", () => Task.CompletedTask, () =>
                            {
                                BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "id", 2, HtmlAttributeValueStyle.DoubleQuotes);
                                AddHtmlAttributeValue("", 249, Model.Widget.Id, 249, 18, false);
                                AddHtmlAttributeValue("", 267, "_plot", 267, 5, true);
                                EndAddHtmlAttributeValues(__tagHelperExecutionContext);
                                __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
                            });
                            WriteLiteral("\r\n            ");
                        }, null);
                        WriteLiteral("\r\n        ");
                    }, () => __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1));
                    WriteLiteral("\r\n    ");
                }, () => __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2));
                WriteLiteral("\r\n    ");
                await WriteTranslatedDivAsync("b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd3612407", async () =>
                {
                    WriteLiteral("\r\n        ");
                    await WriteTranslatedDivAsync("b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd3612705", async () =>
                    {
                        WriteLiteral("\r\n            ");
                        await WriteTranslatedDivAsync("b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd3613015", () => Task.CompletedTask,
                            () => __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_3));
                        WriteLiteral("\r\n");
             if (Model.Widget.UpdateFrequencyInMinutes > 0)
            {
                        WriteLiteral("                ");
                        await WriteTranslatedDivAsync("b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd3614527", async () =>
                        {
                            WriteLiteral("\r\n                    ");
               Write(global::RENBEBEX.PrinoNex.AppCode.Translation.TranslateAndFill("Update", true));
                            WriteLiteral(" - ");
                                                                  Write(DateTime.Now);
                            WriteLiteral("\r\n                ");
                        }, () => __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_4));
                        WriteLiteral("\r\n");
            }
                        WriteLiteral("        ");
                    }, () => __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_5));
                    WriteLiteral("\r\n    ");
                }, () => __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_6));
                WriteLiteral("\r\n");
            }, () =>
            {
                BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "id", 2, HtmlAttributeValueStyle.DoubleQuotes);
                AddHtmlAttributeValue("", 111, "graph_", 111, 6, true);
                AddHtmlAttributeValue("", 117, Model.Widget.Id, 117, 16, false);
                EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            });
            WriteLiteral("\r\n\r\n");

            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", TagMode.StartTagAndEndTag, "b24bdb91bcd2239821a188cb9daecadee68bcfe7e3d10e3c1b72dd5ad76fdd3619619", async () => {
                WriteLiteral("\r\n    $(document).ready(function () {\r\n        window.graphWidget.update(");
                                 Write(Model.Widget.Id);
                WriteLiteral(", ");
                                                  Write(Model.DataWidget.lSelectionID);
                WriteLiteral(", ");
                                                                                 Write(Model.Widget.DatabaseId);
                WriteLiteral(");\r\n    });\r\n");
            }
            );
            __WebOptimizer_Taghelpers_ScriptTagHelper = CreateTagHelper<global::WebOptimizer.Taghelpers.ScriptTagHelper>();
            __tagHelperExecutionContext.Add(__WebOptimizer_Taghelpers_ScriptTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_7);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n\r\n");
        }
        #pragma warning restore 1998

        private async Task WriteTranslatedDivAsync(string uniqueId, Func<Task> content, Action addAttributes)
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("div", TagMode.StartTagAndEndTag, uniqueId, content);
            __RENBEBEX_PrinoNex_Infrastructure_TagHelpers_TranslationTagHelper = CreateTagHelper<global::RENBEBEX.PrinoNex.Infrastructure.TagHelpers.TranslationTagHelper>();
            __tagHelperExecutionContext.Add(__RENBEBEX_PrinoNex_Infrastructure_TagHelpers_TranslationTagHelper);
            addAttributes?.Invoke();
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
        }

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<global::RENBEBEX.PrinoNex.Models.GraphWidgetViewModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
