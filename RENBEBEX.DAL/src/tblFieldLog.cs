/*
 * Entity for one field log row: site, sample point, a required dtDate and an optional dtDateEnd,
 * plus its related tblData rows.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.DAL
{
    public class tblFieldLog
    {
        public int lFieldLogID { get; set; } // lFieldLogID (Primary key)
        public int lSiteID { get; set; } // lSiteID
        public int lSamplePointID { get; set; } // lSamplePointID
        public System.DateTime dtDate { get; set; } // dtDate
        public System.DateTime? dtDateEnd { get; set; } // dtDateEnd

        public tblFieldLog()
        {
            // Starting with an empty set lets callers add tblData items without a null check.
            tblDatas = new System.Collections.Generic.HashSet<tblData>();
        }
        public virtual ICollection<tblData> tblDatas { get; set; }
    }
}
