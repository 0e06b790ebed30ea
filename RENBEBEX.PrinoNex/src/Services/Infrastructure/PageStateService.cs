using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using RENBEBEX.PrinoNex.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    /// <summary>
    /// Keeps every page state in one session string named "PageState". It holds a JSON dictionary
    /// keyed "{databaseId}_{page}", for example "12_Obligation".
    /// </summary>
    public class PageStateService : IPageStateService
    {
        private readonly ISession _currentSession;

        public PageStateService(HttpContextAccessor httpContextAccessor)
        {
            _currentSession = httpContextAccessor.HttpContext.Session;

            // Seeds an empty dictionary so later reads always have something to deserialize. This
            // needs a session-enabled HttpContext when the service is constructed.
            if (!_currentSession.Keys.Contains("PageState"))
            {
                _currentSession.SetString("PageState", System.Text.Json.JsonSerializer.Serialize(new Dictionary<string, object>()));
            }
        }

        public TObjectState GetPageState<TObjectState>(int databaseId, Page page) where TObjectState : class
        {
            // retrieve the dictionary for all the page states
            var pageStates = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, object>>(_currentSession.GetString("PageState"));

            // get the specific page state for the database and page
            if (pageStates.TryGetValue(databaseId + "_" + page, out object pageState))
            {
                // Values deserialized as object arrive as JsonElement. ToString gives their raw
                // JSON, which is then read into the requested type.
                string jsonPageState = pageState.ToString();

                return JsonSerializer.Deserialize<TObjectState>(jsonPageState);
            }

            // return nothing for empty states
            return null;
        }

        /// <summary>
        /// A missing key changes nothing, but the dictionary is still written back.
        /// </summary>
        public void RemovePageState(int databaseId, Page page)
        {
            // retrieve the dictionary for all the page states
            var pageStates = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, object>>(_currentSession.GetString("PageState"));

            // reconstruct the classname from database and page
            string key = databaseId + "_" + page;

            // remove the key from the dictionary if it exists
            pageStates.Remove(key);

            _currentSession.SetString("PageState", JsonSerializer.Serialize(pageStates));
        }

        /// <summary>
        /// Replaces any existing state under the same key. Each call reads and rewrites the whole
        /// dictionary.
        /// </summary>
        public void SetPageState(int databaseId, Page page, object pageState)
        {
            // retrieve the dictionary for all the page states
            var pageStates = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, object>>(_currentSession.GetString("PageState"));

            // reconstruct the classname from database and page
            string key = databaseId + "_" + page;

            if (pageStates.ContainsKey(key))
            {
                pageStates[key] = pageState;
            }
            else
            {
                pageStates.Add(key, pageState);
            }

            _currentSession.SetString("PageState", JsonSerializer.Serialize(pageStates));
        }
    }
}
