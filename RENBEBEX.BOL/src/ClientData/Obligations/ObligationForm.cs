/*
 * Holds an obligation form's fields as plain strings, including the type, issuing authority and
 * both dates, plus a list of hyperlink file names.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Obligations {
    public struct ObligationForm {
        public string Name { get; set; }
        public string Reference { get; set; }
        public string ObligationType { get; set; }
        public string IssuingAuthority { get; set; }
        public string IssueDate { get; set; }
        public string ReviewDate { get; set; }
        public List<string> HyperLinkFiles { get; set; }
        public string Comment { get; set; }
    }
}
