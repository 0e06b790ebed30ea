using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Filters;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Turns Unix new lines ("\n" not preceded by "\r") into "\r\n" in the string arguments of an
/// action and in the writable string properties of its argument objects, so text fields posted to
/// the API are stored with Windows new lines.
/// </summary>
public sealed class ConvertUnixNewLineAttribute : ActionFilterAttribute
{
    private static readonly Regex _unixNewLine = new Regex(@"(?<!\r)\n", RegexOptions.Compiled);

    public override void OnActionExecuting(ActionExecutingContext context)
    {
        foreach (string name in context.ActionArguments.Keys.ToList())
        {
            object argument = context.ActionArguments[name];
            if (argument is string text)
            {
                context.ActionArguments[name] = _unixNewLine.Replace(text, "\r\n");
            }
            else if (argument != null)
            {
                foreach (var property in argument.GetType().GetProperties().Where(x => x.PropertyType == typeof(string) && x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0))
                {
                    if (property.GetValue(argument) is string value)
                    {
                        property.SetValue(argument, _unixNewLine.Replace(value, "\r\n"));
                    }
                }
            }
        }
    }
}
