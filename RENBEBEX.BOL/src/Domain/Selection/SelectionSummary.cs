/*
 * Carries a selection's name, id and folder, optional links to an auto import, site, source,
 * sample type, email alert, threshold grid, suite and group, flags for single source, single site
 * and no thresholds, and source and site counts. A null id means that link is absent.
 */
namespace RENBEBEX.BOL.Domain.Selection
{
    public class SelectionSummary
    {
        public bool SingleSource { get; set; }

        public bool SingleSite { get; set; }

        public bool NoThresholds { get; set; }

        public int DataTypeId { get; set; }

        public string Name { get; set; }

        public int SelectionId { get; set; }

        public int? SelectionFolderId { get; set; }

        public int? AutoImportId { get; set; }

        public int? SiteId { get; set; }

        public int? SourceId { get; set; }

        public int? SampleTypeId { get; set; }

        public int? EmailAlertId { get; set; }

        public int? ThresholdGridId { get; set; }

        public int? SuiteId { get; set; }

        public int? GroupId { get; set; }

        /// <summary>
        /// Tri-state: null is kept distinct from false.
        /// </summary>
        public bool? UpdateInProgress { get; set; }

        public int SourceCount { get; set; }

        public int SiteCount { get; set; }

        public bool IsFiltered { get; set; }

        public bool IsPermanentSelection { get; set; }
    }
}
