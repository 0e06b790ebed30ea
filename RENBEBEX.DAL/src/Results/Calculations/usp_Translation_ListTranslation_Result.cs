/*
 * Holds one translation row. Its members are a subset of TranslationGridResult, except that
 * lStatusID is nullable here.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    using System;
    
    public partial class usp_Translation_ListTranslation_Result
    {
        public int lTranslationID { get; set; }
        public string sName { get; set; }
        public int lSourceVarID { get; set; }
        public int lTargetVarID { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        /// <summary>
        /// lStatusID is Nullable&lt;byte&gt;, so a status can be absent, unlike the byte lStatusId
        /// in TranslationGridResult.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
    }
}
