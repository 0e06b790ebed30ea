using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Writes the action's object result as JSON with the property names as declared, instead of the
/// application's default camel case.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public sealed class UnchangedCaseAttribute : ResultFilterAttribute
{
    public override void OnResultExecuting(ResultExecutingContext context)
    {
        if (context.Result is ObjectResult objectResult)
        {
            context.Result = new JsonResult(objectResult.Value, new JsonSerializerSettings { ContractResolver = new DefaultContractResolver() })
            {
                StatusCode = objectResult.StatusCode
            };
        }
    }
}
