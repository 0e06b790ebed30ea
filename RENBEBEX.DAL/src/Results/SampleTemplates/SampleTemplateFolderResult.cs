/*
 * Holds a template folder's id and name, with optional update time and user.
 */
using System;

namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class SampleTemplateFolderResult
    {
        public int lSampleTemplateFolderID { get; set; }
        /// <summary>
        /// sFolder has no initializer, so it is null until it is assigned.
        /// </summary>
        public string sFolder { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserId { get; set; }
    }
}
