// Stand-in for Castle.DynamicLinqQueryBuilder's QueryBuilder: turns a rule tree into a Dynamic LINQ
// predicate with typed parameters and hands it on to System.Linq.Dynamic.Core.
using System.Collections;
using System.Globalization;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Text.Json;

namespace Castle.DynamicLinqQueryBuilder
{
    public static class QueryBuilder
    {
        /// <summary>Filters the queryable by the rule tree; no rule tree (or an empty one) filters nothing.</summary>
        public static IQueryable<T> BuildQuery<T>(this IQueryable<T> queryable, IFilterRule filterRule, BuildExpressionOptions options)
        {
            if (filterRule == null)
            {
                return queryable;
            }
            var culture = options?.CultureInfo ?? CultureInfo.InvariantCulture;
            var args = new List<object>();
            string predicate = BuildGroupOrRule(typeof(T), filterRule, culture, args);
            if (predicate == null)
            {
                return queryable;
            }
            return queryable.Where(ParsingConfig.Default, predicate, args.ToArray());
        }

        private static string BuildGroupOrRule(Type type, IFilterRule rule, CultureInfo culture, List<object> args)
        {
            if (rule.Rules != null && string.IsNullOrEmpty(rule.Field))
            {
                var parts = rule.Rules.Select(r => BuildGroupOrRule(type, r, culture, args)).Where(p => p != null).ToList();
                if (parts.Count == 0)
                {
                    return null;
                }
                string join = string.Equals(rule.Condition, "or", StringComparison.OrdinalIgnoreCase) ? " || " : " && ";
                return "(" + string.Join(join, parts) + ")";
            }
            return BuildRule(type, rule, culture, args);
        }

        private static string BuildRule(Type type, IFilterRule rule, CultureInfo culture, List<object> args)
        {
            Type propertyType = GetPropertyType(type, rule.Field)
                ?? throw new ArgumentException($"Field {rule.Field} is not a property of {type.Name}");
            Type valueType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            bool canBeNull = !propertyType.IsValueType || Nullable.GetUnderlyingType(propertyType) != null;
            bool isString = valueType == typeof(string);
            string f = rule.Field;
            List<string> values = ReadValues(rule.Value);

            string Arg(object value)
            {
                args.Add(value);
                return "@" + (args.Count - 1);
            }
            object Typed(int index) => index < values.Count ? ConvertValue(values[index], valueType, culture) : null;
            string Text(int index) => Arg((index < values.Count ? values[index] : string.Empty)?.ToLower(culture) ?? string.Empty);
            string Lower() => isString ? $"{f}.ToLower()" : $"{f}.ToString().ToLower()";
            string NotNull() => canBeNull ? $"{f} != null && " : string.Empty;
            string IsNull() => canBeNull ? $"{f} == null || " : string.Empty;

            switch (rule.Operator?.ToLowerInvariant())
            {
                case "equal": return $"({f} == {Arg(Typed(0))})";
                case "not_equal": return $"({f} != {Arg(Typed(0))})";
                case "less": return $"({NotNull()}{f} < {Arg(Typed(0))})";
                case "less_or_equal": return $"({NotNull()}{f} <= {Arg(Typed(0))})";
                case "greater": return $"({NotNull()}{f} > {Arg(Typed(0))})";
                case "greater_or_equal": return $"({NotNull()}{f} >= {Arg(Typed(0))})";
                case "between": return $"({NotNull()}{f} >= {Arg(Typed(0))} && {f} <= {Arg(Typed(1))})";
                case "not_between": return $"({IsNull()}{f} < {Arg(Typed(0))} || {f} > {Arg(Typed(1))})";
                case "in": return $"({Arg(TypedList(values, propertyType, valueType, culture))}.Contains({f}))";
                case "not_in": return $"(!{Arg(TypedList(values, propertyType, valueType, culture))}.Contains({f}))";
                case "begins_with": return $"({NotNull()}{Lower()}.StartsWith({Text(0)}))";
                case "not_begins_with": return $"({IsNull()}!{Lower()}.StartsWith({Text(0)}))";
                case "contains": return $"({NotNull()}{Lower()}.Contains({Text(0)}))";
                case "not_contains": return $"({IsNull()}!{Lower()}.Contains({Text(0)}))";
                case "ends_with": return $"({NotNull()}{Lower()}.EndsWith({Text(0)}))";
                case "not_ends_with": return $"({IsNull()}!{Lower()}.EndsWith({Text(0)}))";
                case "is_empty": return isString ? $"({f} == null || {f} == \"\")" : (canBeNull ? $"({f} == null)" : "false");
                case "is_not_empty": return isString ? $"({f} != null && {f} != \"\")" : (canBeNull ? $"({f} != null)" : "true");
                case "is_null": return canBeNull ? $"({f} == null)" : "false";
                case "is_not_null": return canBeNull ? $"({f} != null)" : "true";
                default: throw new NotSupportedException($"Unknown filter operator: {rule.Operator}");
            }
        }

        private static Type GetPropertyType(Type type, string field)
        {
            if (string.IsNullOrEmpty(field))
            {
                return null;
            }
            foreach (string name in field.Split('.'))
            {
                PropertyInfo property = type?.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                {
                    return null;
                }
                type = property.PropertyType;
            }
            return type;
        }

        /// <summary>A rule value as text: one value, a JSON/array list (or its JSON text), or a comma-separated list.</summary>
        private static List<string> ReadValues(object value)
        {
            var values = new List<string>();
            switch (value)
            {
                case null:
                    break;
                case string text when text.TrimStart().StartsWith('[') && text.TrimEnd().EndsWith(']'):
                    // A list that was stored as its JSON text (rule values are saved as text).
                    using (JsonDocument document = JsonDocument.Parse(text))
                    {
                        values.AddRange(ReadValues(document.RootElement.Clone()));
                    }
                    break;
                case string text:
                    values.AddRange(text.Contains(',') ? text.Split(',').Select(x => x.Trim()) : new[] { text });
                    break;
                case JsonElement element:
                    if (element.ValueKind == JsonValueKind.Array)
                    {
                        foreach (JsonElement item in element.EnumerateArray())
                        {
                            values.AddRange(ReadValues(item));
                        }
                    }
                    else if (element.ValueKind == JsonValueKind.String)
                    {
                        values.AddRange(ReadValues(element.GetString()));
                    }
                    else if (element.ValueKind != JsonValueKind.Null && element.ValueKind != JsonValueKind.Undefined)
                    {
                        values.Add(element.GetRawText());
                    }
                    break;
                case IConvertible convertible:
                    values.Add(Convert.ToString(convertible, CultureInfo.InvariantCulture));
                    break;
                case IEnumerable list:
                    foreach (object item in list)
                    {
                        values.AddRange(ReadValues(item));
                    }
                    break;
                default:
                    values.Add(value.ToString());
                    break;
            }
            return values;
        }

        private static object ConvertValue(string value, Type valueType, CultureInfo culture)
        {
            if (value == null || (valueType != typeof(string) && value.Length == 0))
            {
                return null;
            }
            if (valueType == typeof(string)) return value;
            if (valueType == typeof(Guid)) return Guid.Parse(value);
            if (valueType.IsEnum) return Enum.Parse(valueType, value, true);
            if (valueType == typeof(bool)) return bool.Parse(value);
            if (valueType == typeof(DateTime)) return DateTime.Parse(value, culture);
            if (valueType == typeof(DateTimeOffset)) return DateTimeOffset.Parse(value, culture);
            return Convert.ChangeType(value, valueType, culture);
        }

        private static object TypedList(List<string> values, Type propertyType, Type valueType, CultureInfo culture)
        {
            Array list = Array.CreateInstance(propertyType, values.Count);
            for (int i = 0; i < values.Count; i++)
            {
                list.SetValue(ConvertValue(values[i], valueType, culture), i);
            }
            return list;
        }
    }
}
