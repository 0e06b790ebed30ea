/*
 * An alias record with its identifier, key and type text, an optional auto-import identifier and
 * the replacement text.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_WEB_LoadAliasesForSingleVariable_Result
    {
        public int lAliasID { get; set; }
        public string strAliasKey { get; set; }
        public string strAliasType { get; set; }
        /// <summary>
        /// Nullable, so aliases not tied to an auto-import read null.
        /// </summary>
        public Nullable<int> lAutoImportID { get; set; }
        public string strReplacementValue { get; set; }
    }
}
