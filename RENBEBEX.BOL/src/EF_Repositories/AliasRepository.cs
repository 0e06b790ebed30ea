/*
 * Builds the list of header texts that identify the sample point or site column. The list starts
 * with the fixed default label, then adds the local and plural names of the matching options row.
 * It ends with every non-deleted alias row for that header whose lAutoImportID is null or equals
 * the given id. Both list methods follow the same steps and share GetOption; they differ only in
 * the label and the lObjectID filter value.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class AliasRepository : baseMP5DBRepository
    {
        /// <summary>
        /// Compared with lObjectID, not lObjectTypeID, in the sample point alias query; the site
        /// query uses the 18 below the same way.
        /// </summary>
        private readonly int OBJECT_TYPE_HEADER_SAMPLEPOINT = 17;
        private readonly int OBJECT_TYPE_HEADER_SITE = 18;

        #region Constructor

        public AliasRepository(ISettings settings) : base(settings)
        {
        }
        #endregion

        #region Public Interface
        /// <summary>
        /// Returns the first option whose sDefault equals defaultName and that has a non-empty
        /// local or plural name, or null when none does, so callers must check for null.
        /// </summary>
        public tblOption GetOption(string defaultName)
        {
            return m_MP5DB.tblOptions.FirstOrDefault(x=>x.sDefault == defaultName && (!string.IsNullOrEmpty(x.sLocal) || !string.IsNullOrEmpty(x.sPlural)));
        }

        public List<string> GetSamplePointHeaderAliases(int autoImportId)
        {
            var result = new List<string>();
            result.Add("Sample Point");
            var option = GetOption("Sample Point");
            // When no option was found, the null-conditional yields null, so the list holds only
            // the default label and the aliases.
            if (option?.sLocal != null)
            {
                result.Add(option?.sLocal);
            }
            if (option?.sPlural != null)
            {
                result.Add(option?.sPlural);
            }

            // Matching aliases are appended in the order returned, and names that repeat earlier
            // entries are not removed.
            var aliases = m_MP5DB.tblAlias.Where(x => x.lObjectID == OBJECT_TYPE_HEADER_SAMPLEPOINT && x.lObjectTypeID == 162 && (x.lAutoImportID == null || x.lAutoImportID.Value == autoImportId) && x.bDeleted == false);
            foreach (var alias in aliases)
            {
                    result.Add(alias.sAlias);
            }
            return result;
        }

        public List<string> GetSiteHeaderAliases(int autoImportId)
        {
            var result = new List<string>();
            result.Add("Site");
            var option = GetOption("Site");
            if (option?.sLocal != null)
            {
                result.Add(option?.sLocal);
            }
            if (option?.sPlural != null)
            {
                result.Add(option?.sPlural);
            }

            var aliases = m_MP5DB.tblAlias.Where(x => x.lObjectID == OBJECT_TYPE_HEADER_SITE && x.lObjectTypeID == 162 && (x.lAutoImportID == null || x.lAutoImportID.Value == autoImportId) && x.bDeleted == false);
            foreach (var alias in aliases)
            {
                result.Add(alias.sAlias);
            }
            return result;
        }
        #endregion

    }
}
