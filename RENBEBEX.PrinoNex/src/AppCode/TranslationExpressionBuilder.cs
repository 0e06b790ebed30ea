/*
 * Expression builder for the "Translate" prefix in ASP.NET markup, such as <%$ Translate: SomeKey
 * %>. The trimmed expression text is used as the key and passed to Translation.TranslateAndFill
 * with true.
 */
namespace RENBEBEX.PrinoNex.AppCode
{
    using System.CodeDom;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.Compilation;
    using System.Web.UI;

    [ExpressionPrefix("Translate")]
    [AspNetHostingPermission(SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class TranslationExpressionBuilder : ExpressionBuilder
    {
        /// <summary>
        /// Returning true lets no-compile pages call EvaluateExpression instead of using generated
        /// code.
        /// </summary>
        public override bool SupportsEvaluate => true;

        public override CodeExpression GetCodeExpression(BoundPropertyEntry entry, object parsedData, ExpressionBuilderContext context)
        {
            // When there is a declaring type, the compiled page gets generated code that calls the
            // static TranslateAndFill at run time and casts the result to string. Otherwise the
            // parsed data is embedded as a fixed literal.
            if (entry.DeclaringType != null)
            {
                return
                    new CodeCastExpression(typeof(string),
                    new CodeMethodInvokeExpression(new CodeTypeReferenceExpression(GetType()), "TranslateAndFill",
                        new CodePrimitiveExpression(entry.Expression.Trim())));
            }

            return new CodePrimitiveExpression((string)parsedData);
        }

        public override object EvaluateExpression(object target, BoundPropertyEntry entry, object parsedData, ExpressionBuilderContext context)
        {
            // The key is read from the entry's expression text.
            return TranslateAndFill(entry.Expression.Trim());
        }

        public static string TranslateAndFill(string name)
        {
            return Translation.TranslateAndFill(name, true);
        }
    }
}
