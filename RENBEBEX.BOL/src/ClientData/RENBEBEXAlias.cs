/*
 * Carries one alias row: the alias text tied to an object id and object type id, a deleted flag,
 * and optional update and auto-import details.
 */
using System;

namespace RENBEBEX.BOL.ClientData
{
    public class RENBEBEXAlias
    {
       
        public int aliasId { get; set; }
        public int ObjectTypeId { get; set; }
        public int ObjectId { get; set; }
        public string AliasString { get; set; }
        public bool Deleted { get; set; }
        public Nullable<int> UpdateUserId { get; set; }
        public Nullable<DateTime> DtUpdate { get; set; }
        public Nullable<int> AutoImportId { get; set; }

    }
}
