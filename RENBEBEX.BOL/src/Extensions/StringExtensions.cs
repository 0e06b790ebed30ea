/*
 * String helpers. Right takes the tail of a string. ApplyStatusToName formats a name into a
 * translated template chosen by status, using the current UI culture.
 */
using System.Globalization;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Takes the right part of a string based on a length
        /// </summary>
        /// <param name="value">The string to query.</param>
        /// <param name="length">The length to return from the right.</param>
        public static string Right(this string value, int length)
        {
            // Null or empty input yields an empty string, never null.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // For example, "abcdef".Right(2) gives "ef". When length is at least the string's
            // length, the whole string is returned. A negative length indexes past the end and
            // throws.
            if (value.Length > length)
            {
                return value[^length..];
            }

            return value;
        }

        public static string ApplyStatusToName(this string value, StatusState status, ITranslationService translationService)
        {
            var culture = CultureInfo.CurrentUICulture;
            // Active returns the name untouched. Deleted, Archived and Unapproved each use their
            // own template with the name as the format argument.
            switch (status)
            {
                case StatusState.Active:
                    return value;
                case StatusState.Deleted:
                    return string.Format(culture, translationService.GetTranslation("ItemNameDeletedTemplate"), value);
                case StatusState.Archived:
                    return string.Format(culture, translationService.GetTranslation("ItemNameArchivedTemplate"), value);
                case StatusState.Unapproved:
                    return string.Format(culture, translationService.GetTranslation("ItemNameUnapprovedTemplate"), value);
            }
            // Any status that the switch does not list falls through to the unknown template.
            return string.Format(culture, translationService.GetTranslation("ItemNameUnknownTemplate"), value);
        }

        /// <summary>
        /// In the bool overload, deleted names get the deleted template and all other names are
        /// returned unchanged.
        /// </summary>
        public static string ApplyStatusToName(this string value, bool isDeleted, ITranslationService translationService)
        {
            var culture = CultureInfo.CurrentUICulture;
            return isDeleted ? string.Format(culture, translationService.GetTranslation("ItemNameDeletedTemplate"), value) : value;
        }
    }
}
