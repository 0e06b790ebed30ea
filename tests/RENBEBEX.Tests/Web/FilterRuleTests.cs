/*
 * Follows a browser query-builder filter from request to query. It is deserialized into
 * JsonNetFilterRule with web JSON options and mapped through FilterProfile into a Filter whose
 * FilterInfo holds JSON. It is then read back with default options and applied with BuildQuery to
 * four in-memory obligations. Other tests map a saved filter to FilterResponse and check that an
 * unknown field throws.
 */
using System.Globalization;
using System.Text.Json;
using AutoMapper;
using Castle.DynamicLinqQueryBuilder;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.PrinoNex.Mappings.Filtering;
using RENBEBEX.PrinoNex.Models.Requests.Filters;
using RENBEBEX.PrinoNex.Models.Responses.Filters;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// A query-builder filter as the obligation page sends it: saved through FilterProfile, read back the
    /// way the filter managers read it, and applied with BuildQuery.
    /// </summary>
    public class FilterRuleTests
    {
        /// <summary>
        /// An OR of three rules: name begins with "water", TypeId in 3 or 4, or ReviewDate before
        /// 2024-01-01.
        /// </summary>
        private const string BrowserFilter = """
            {"condition":"OR","rules":[
              {"id":"Name","field":"Name","type":"string","operator":"begins_with","value":"water"},
              {"id":"TypeId","field":"TypeId","type":"integer","operator":"in","value":[3,4]},
              {"id":"ReviewDate","field":"ReviewDate","type":"date","operator":"less","value":"2024-01-01"}]}
            """;

        /// <summary>
        /// Each row tests one rule: 1 only by its name, 2 only by its review date, 3 only by its
        /// type; 4 matches none (2024-06-01 is not before 2024-01-01).
        /// </summary>
        private static readonly FilteredObligation[] Obligations =
        [
            new() { Id = 1, Name = "Water licence", TypeId = 1 },
            new() { Id = 2, Name = "Air permit", TypeId = 2, ReviewDate = new DateTime(2023, 5, 1) },
            new() { Id = 3, Name = "Noise permit", TypeId = 3, ReviewDate = new DateTime(2025, 5, 1) },
            new() { Id = 4, Name = "Waste permit", TypeId = 2, ReviewDate = new DateTime(2024, 6, 1) },
        ];

        /// <summary>
        /// A fresh mapper per call, with only FilterProfile loaded.
        /// </summary>
        private static IMapper Mapper() =>
            new MapperConfiguration(c => c.AddProfile<FilterProfile>()).CreateMapper();

        [Fact]
        public void SavedFilter_ReadBack_FiltersTheRows()
        {
            // JsonSerializerOptions.Web matches property names case-insensitively, so the
            // browser's lower-case names bind.
            var request = new FilterRequest
            {
                Name = "review due",
                FilterRules = JsonSerializer.Deserialize<JsonNetFilterRule>(BrowserFilter, JsonSerializerOptions.Web)
            };

            Filter saved = Mapper().Map<Filter>(request);
            // Read back with default options, which match property names case-sensitively.
            var rule = JsonSerializer.Deserialize<JsonNetFilterRule>(saved.FilterInfo);
            // InvariantCulture makes the date "2024-01-01" parse the same on any machine.
            var ids = Obligations.AsQueryable()
                .BuildQuery(rule, new BuildExpressionOptions { CultureInfo = CultureInfo.InvariantCulture })
                .Select(x => x.Id);

            // The OR keeps 1, 2 and 3 in source order and drops 4.
            Assert.Equal([1, 2, 3], ids);
        }

        [Fact]
        public void SavedFilter_MapsToTheResponse_WithValuesAsText()
        {
            var saved = new Filter { FilterInfo = JsonSerializer.Serialize(JsonSerializer.Deserialize<JsonNetFilterRule>(BrowserFilter, JsonSerializerOptions.Web)) };

            FilterResponse response = Mapper().Map<FilterResponse>(saved);

            Assert.Equal("OR", response.FilterRules.Condition);
            // The first rule's value comes back as the text "water".
            Assert.Equal("water", response.FilterRules.Rules.First().Value);
        }

        [Fact]
        public void SavedFilter_WithAnIsNullRule_MapsToTheResponse()
        {
            // An is_null rule carries no value at all.
            var request = new FilterRequest { FilterRules = JsonSerializer.Deserialize<JsonNetFilterRule>(
                """{"condition":"AND","rules":[{"id":"ReviewDate","field":"ReviewDate","type":"date","operator":"is_null"}]}""", JsonSerializerOptions.Web) };

            FilterResponse response = Mapper().Map<FilterResponse>(Mapper().Map<Filter>(request));

            // The missing value survives both maps as null.
            Assert.Null(response.FilterRules.Rules.Single().Value);
        }

        [Fact]
        public void UnknownField_IsRefused()
        {
            var rule = new JsonNetFilterRule { Condition = "AND", Rules = [new JsonNetFilterRule { Field = "Nope", Operator = "equal", Value = "1" }] };

            // "Nope" is not a property of FilteredObligation; the throw is accepted anywhere
            // inside the lambda, whether while building or while enumerating.
            Assert.Throws<ArgumentException>(() => Obligations.AsQueryable().BuildQuery(rule, new BuildExpressionOptions()).ToList());
        }
    }
}
