/*
 * Pairs an issuing authority's long ID with its name.
 */
namespace RENBEBEX.BOL.ClientData.Obligations {
    public class ObligationIssuingAuthority {
        public long ID { get; set; }
        public string sName { get; set; }
    }
}
