/*
 * Holds a name, an sKey string and a non-nullable bDeleted flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class sp_CheckForName_Result
    {
        public string sName { get; set; }
        public string sKey { get; set; }
        public bool bDeleted { get; set; }
    }
}
