/*
 * Pairs an obligation type's long ID with its name.
 */
namespace RENBEBEX.BOL.ClientData.Obligations {
    public class ObligationType {
        public long ID { get; set; }
        public string sName { get; set; }
    }
}
