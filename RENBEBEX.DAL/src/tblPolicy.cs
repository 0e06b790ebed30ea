/*
 * Entity for one policy with a name and description and the tblBusinessArea rows tied to it.
 */
using System.Collections.Generic;

namespace RENBEBEX.DAL
{
    // tblPolicy
    public class tblPolicy
    {
        public int lPolicyID { get; set; } // lPolicyID (Primary key)
        public string sPolicyName { get; set; } // sPolicyName
        public string sDescription { get; set; } // sDescription

        public tblPolicy()
        {
            // The set starts empty so business areas can be added right away.
            tblBusinessAreas = new System.Collections.Generic.HashSet<tblBusinessArea>();
        }

        public virtual ICollection<tblBusinessArea> tblBusinessAreas { get; set; }
    }
}
