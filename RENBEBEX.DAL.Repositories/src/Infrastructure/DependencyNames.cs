namespace RENBEBEX.DAL.Repositories;

/// <summary>
/// Names of the named dependency bindings the repositories ask for (Ninject [Named]).
/// </summary>
public static class DependencyNames
{
    /// <summary>
    /// The Lazy&lt;DataDBContext&gt; of the current data database.
    /// </summary>
    public const string LazyDataContext = "LazyDataContext";
}
