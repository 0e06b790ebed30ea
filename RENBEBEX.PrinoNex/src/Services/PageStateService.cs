/*
 * Keeps per-page UI state in the ASP.NET Core session as one JSON dictionary stored under
 * "PageState". Entries are keyed by database id and page, for example "3_X" for database 3 and a
 * Page member named X. Every get, set and remove deserializes the whole dictionary and writes it
 * back in full. The constructor seeds an empty dictionary so that later reads always find the
 * session key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using RENBEBEX.PrinoNex.Domain.Enums;
using RENBEBEX.PrinoNex.Services.Interfaces;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Services
{
    public class PageStateService : IPageStateService
    {
        private const string PageStateKey = "PageState";

        private readonly ISession _currentSession;

        public PageStateService(HttpContextAccessor httpContextAccessor)
        {
            // Requires a current HttpContext with session enabled when the service is constructed;
            // the session captured here is used for the service's lifetime.
            _currentSession = httpContextAccessor.HttpContext.Session;

            if (!_currentSession.Keys.Contains(PageStateKey))
            {
                _currentSession.SetString(PageStateKey, JsonSerializer.Serialize(new Dictionary<string, object>()));
            }
        }

        /// <summary>
        /// Stored values come back as JSON elements, so each entry's JSON text is deserialized
        /// again into TObjectState. A missing key returns null.
        /// </summary>
        public TObjectState GetPageState<TObjectState>(int databaseId, Page page) where TObjectState : class
        {
            // Takes in a type and deserializes it
            // Get the Json from the session
            var sessionData = JsonSerializer.Deserialize<Dictionary<string, dynamic>>(_currentSession.GetString(PageStateKey));

            var searchKey = $"{databaseId}_{page.ToString()}";

            if (sessionData.TryGetValue(searchKey, out var foundPageState))
            {
                return JsonSerializer.Deserialize<TObjectState>(foundPageState.ToString());
            }

            return default;
        }

        public void RemovePageState(int databaseId, Page page)
        {
            // Get the Json from the session
            var sessionData = JsonSerializer.Deserialize<Dictionary<string, dynamic>>(_currentSession.GetString(PageStateKey));

            var searchKey = $"{databaseId}_{page.ToString()}";

            // Removing a key that is absent leaves the dictionary unchanged, but the dictionary is
            // still written back.
            sessionData.Remove(searchKey);

            _currentSession.SetString(PageStateKey, JsonSerializer.Serialize(sessionData));
        }

        /// <summary>
        /// An existing entry for the same database and page is overwritten. The value is serialized
        /// by its runtime type when the dictionary is written.
        /// </summary>
        public void SetPageState(int databaseId, Page page, object pageState)
        {
            var sessionData = JsonSerializer.Deserialize<Dictionary<string, dynamic>>(_currentSession.GetString(PageStateKey));

            var searchKey = $"{databaseId}_{page.ToString()}";

            if (sessionData.ContainsKey(searchKey))
            {
                sessionData[searchKey] = pageState;
            }
            else
            {
                sessionData.Add(searchKey, pageState);
            }

            _currentSession.SetString(PageStateKey, JsonSerializer.Serialize(sessionData));
        }
    }
}
