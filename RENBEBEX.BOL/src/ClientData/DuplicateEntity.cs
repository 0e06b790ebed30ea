/*
 * Holds an entity's ID, long and short names and deleted flag, plus a byte status id and an alias
 * flag, both of them nullable.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.DAL.Gateway.Entities;


// ReSharper disable once CheckNamespace
namespace RENBEBEX.BOL.ClientData
{
    public class DuplicateEntity
    {
        public int ID { get;  set;  }

        public string LongName { get; set; }
        public string ShortName { get; set; }
        public bool bDeleted { get; set; }
        public byte? lStatusID { get; set; }
        public bool? bAlias { get; set; }
    }
}
