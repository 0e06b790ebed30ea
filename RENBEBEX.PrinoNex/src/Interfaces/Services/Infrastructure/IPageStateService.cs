using RENBEBEX.PrinoNex.Domain.Enums.Infrastructure;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

/// <summary>
/// Provides methods for managing and accessing page-specific state information for a given database context. Enables
/// setting, retrieving, and removing state objects associated with particular pages, allowing for state isolation and
/// persistence across user interactions within the same database session.
/// </summary>
public interface IPageStateService
{
    /// <summary>
    /// Retrieves the state object associated with the specified database and page, if it exists.
    /// </summary>
    /// <typeparam name="TObjectState">The type of the state object to retrieve.</typeparam>
    /// <param name="databaseId">The unique identifier of the database for which the page state is requested.</param>
    /// <param name="page">The page for which to retrieve the state.</param>
    /// <returns>The state object associated with the specified database and page, or null if no state exists.</returns>
    TObjectState? GetPageState<TObjectState>(int databaseId, Page page) where TObjectState : class;

    /// <summary>
    /// Removes the state information associated with the specified database and page, if it exists.
    /// </summary>
    /// <param name="databaseId">The unique identifier of the database. Must match the database used when setting the page state.</param>
    /// <param name="page">The page for which to remove the state.</param>
    void RemovePageState(int databaseId, Page page);

    /// <summary>
    /// Sets the state object for the specified database and page, replacing any existing state for that combination.
    /// </summary>
    /// <param name="databaseId">The unique identifier of the database for which the page state is being set.</param>
    /// <param name="page">The page for which to set the state.</param>
    /// <param name="pageState">The state object to associate with the specified database and page.</param>
    void SetPageState(int databaseId, Page page, object? pageState);
}
