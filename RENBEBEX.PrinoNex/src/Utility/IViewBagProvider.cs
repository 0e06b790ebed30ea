namespace RENBEBEX.PrinoNex.Utility;

/// <summary>
/// Injected by the views (Views/DataEntry/Index.cshtml); they call none of its members.
/// </summary>
public interface IViewBagProvider
{
}

/// <summary>The IViewBagProvider the views are given (registered in Initialisation/Startup).</summary>
public class ViewBagProvider : IViewBagProvider
{
}
