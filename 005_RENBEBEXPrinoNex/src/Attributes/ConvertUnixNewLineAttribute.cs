using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Filters;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Turns Unix new lines ("\n") into Windows new lines ("\r\n") in the bound action arguments: string
/// arguments, and the settable string properties of argument objects and of the objects in argument
/// lists. ConditionalFilterProvider applies it to POST, PATCH and PUT calls under /api.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public sealed class ConvertUnixNewLineAttribute : ActionFilterAttribute
{
    private static readonly Regex UnixNewLine = new("(?<!\r)\n", RegexOptions.Compiled);

    public override void OnActionExecuting(ActionExecutingContext context)
    {
        foreach (string key in context.ActionArguments.Keys.ToList())
        {
            object value = context.ActionArguments[key];
            if (value is string text)
            {
                context.ActionArguments[key] = Convert(text);
            }
            else if (value is IEnumerable list)
            {
                foreach (object item in list)
                {
                    ConvertProperties(item);
                }
            }
            else
            {
                ConvertProperties(value);
            }
        }
    }

    private static string Convert(string text) => text == null ? null : UnixNewLine.Replace(text, "\r\n");

    private static void ConvertProperties(object value)
    {
        if (value == null || value.GetType().IsValueType || value is string)
        {
            return;
        }
        foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (property.PropertyType == typeof(string) && property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
            {
                property.SetValue(value, Convert((string)property.GetValue(value)));
            }
        }
    }
}
