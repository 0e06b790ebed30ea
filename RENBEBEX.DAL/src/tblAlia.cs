/*
 * Entity for one alias row: the sAlias text tied to an object by lObjectTypeID and lObjectID, with
 * a bool bDeleted flag and a virtual tblAutoImport reference beside the nullable lAutoImportID.
 */
namespace RENBEBEX.DAL
{
    // tblAlias
    public class tblAlia
    {
        public int lAliasID { get; set; } // lAliasID (Primary key)
        public int lObjectTypeID { get; set; } // lObjectTypeID
        public int lObjectID { get; set; } // lObjectID
        public string sAlias { get; set; } // sAlias
        public bool bDeleted { get; set; } // bDeleted
        public int? lUpdateUserID { get; set; } // lUpdateUserID
        public System.DateTime? dtUpdate { get; set; } // dtUpdate
        public int? lAutoImportID { get; set; } // lAutoImportID

        public virtual tblAutoImport tblAutoImport { get; set; }
    }
}
