/*
 * Persists resolutions of data table issues: mapping cell text to existing sites, sample points,
 * sample types, variables, sources and units, fixing date and text values, and auto-creating or
 * ignoring issues by type or for a whole table.
 */
using System;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IDataTableIssueRepository
    {
        void AddSamplePointWhenNoIssuesFound(int resolvedId, int rowId, int dataTableId);

        void AddSiteWhenNoIssuesFound(int resolvedId, int rowId, int dataTableId);

        void SaveDateResolution(int dataTableId, DateTime newDate, int rowId, int columnId, int issueId);

        /// <summary>
        /// Its argument order differs from the sibling Save methods, putting resolvedId and newText
        /// before rowIndex and columnIndex, so positional int arguments are easy to swap.
        /// </summary>
        void SaveObjectResolution_All(int dataTableId, int resolvedId, string newText, int rowIndex, int columnIndex, int resolutionTypeId);

        void SaveSamplePointResolution(int dataTableId, int siteId, string siteName, int samplePointId, string samplePointName, int issueId, int rowId, int columnId, bool createAlias);

        /// <summary>
        /// Takes the same parameters as SaveSamplePointResolution; only the name tells the two
        /// apart.
        /// </summary>
        void SaveSamplePointResolution_AllInstances(int dataTableId, int siteId, string siteName, int samplePointId, string samplePointName, int issueId, int rowId, int columnId, bool createAlias);

        void SaveSampleTypeResolution(int dataTableId, int rowIndex, int columnIndex, int resolvedId, string newText);

        void SaveSiteResolution(int dataTableId, int rowIndex, int columnIndex, int resolvedId, string newText);

        void SaveVariableResolution(int dataTableId, int rowIndex, int columnIndex, int resolvedId, string newText);

        void SaveSourceResolution(int dataTableId, int rowIndex, int columnIndex, int resolvedId, string newText);

        void UpdateDateTimeValue(int issueId, DateTime newDateTime);

        void UpdateResolvedValue(int issueId, int resolvedId, int updateUserId, string newTextValue, bool createAlias, int rowId, int columnId);

        /// <summary>
        /// Keyed by table, culture and cell position; the other overload is keyed by issue id with
        /// an optional row index.
        /// </summary>
        void UpdateTextValue(int dataTableID, string cultureId, int rowIndex, int columnIndex, string newValue);

        void UpdateTextValue(int issueId, string newTextValue, int? rowIndex);

        void SaveUnitResolution(int dataTableId, int rowIndex, int columnIndex, int resolvedId, string newText);

        void AutoCreateAll(int dataTableId);

        void AutoCreateForIssueType(int dataTableId, int issueTypeId);

        void IssueType_IgnoreAll(int dataTableId, int issueTypeId);
    }
}
