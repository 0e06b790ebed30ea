using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc.Filters;

namespace RENBEBEX.PrinoNex.Infrastructure.FilterProviders;

/// <summary>
/// This provider provides filtering capabilities on actions
/// </summary>
public class ConditionalFilterProvider : IFilterProvider
{
	/// <summary>
	/// Each condition returns a filter for the current action, or null when it does not apply.
	/// </summary>
	private readonly Func<Microsoft.AspNetCore.Mvc.ActionContext, IFilterMetadata>[] _conditions;

	/// <summary>
	/// Constructor
	/// </summary>
	public ConditionalFilterProvider()
	{
		// Adds ConvertUnixNewLineAttribute only for paths under "/api", matched
		// case-insensitively, and only on POST, PATCH or PUT. For example, "/API/items" with PUT
		// matches, while GET on that path or POST on "/home" does not.
		_conditions = new[] {
			// Apply convert Unix new lines attribute to fields for API
			new Func<Microsoft.AspNetCore.Mvc.ActionContext, IFilterMetadata>((context) => context.HttpContext.Request.Path.StartsWithSegments("/api", StringComparison.OrdinalIgnoreCase)
				&& (context.HttpContext.Request.Method.Equals("post", StringComparison.OrdinalIgnoreCase)
				|| context.HttpContext.Request.Method.Equals("patch", StringComparison.OrdinalIgnoreCase)
				|| context.HttpContext.Request.Method.Equals("put", StringComparison.OrdinalIgnoreCase)) ? new ConvertUnixNewLineAttribute() : null)
		};
	}

	/// <summary>
	/// Gets the order of the filter.
	/// </summary>
	/// <value>
	/// The order.
	/// </value>
	public int Order { get { return 0; } }

	/// <summary>
	/// Called after all filter providers have run.
	/// </summary>
	/// <param name="context">The context.</param>
	public void OnProvidersExecuted(FilterProviderContext context) { }

	/// <summary>
	/// Adds the filters whose conditions apply to the current action.
	/// </summary>
	/// <param name="context">The context.</param>
	public void OnProvidersExecuting(FilterProviderContext context)
	{
		// Conditions are evaluated on every request, since the provider is registered as a
		// singleton and holds no per-request state; null results are dropped.
		foreach (var filter in _conditions.Select(c => c(context.ActionContext))
			.Where(c => c != null))
		{
			// Filters are added with global scope, so they sort alongside the filters registered
			// globally in MVC options.
			context.Results
				.Add(new FilterItem(
						descriptor: new FilterDescriptor(filter, FilterScope.Global),
						filter: filter));
		}
	}
}
