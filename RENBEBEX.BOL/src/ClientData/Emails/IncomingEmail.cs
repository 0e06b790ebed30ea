/*
 * Represents one received email, together with its attachments as (int, string) pairs and fields
 * for its rule-matching outcome. The constructor taking a row copies only the stored columns. It
 * leaves sUid, the match fields and the attachments for other code to fill.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.ClientData.Emails;

public class IncomingEmail
{
    public int lIncomingEmailID { get; set; }

    public DateTime? dtReceived { get; set; }

    public string sSender { get; set; }

    public string sSubject { get; set; }

    public bool bHTMLEmail { get; set; }

    public string sBody { get; set; }

    public bool bProcessed { get; set; }

    /// <summary>
    /// Get-only and created empty, so callers add to this collection instead of replacing it.
    /// </summary>
    public ICollection<KeyValuePair<int, string>> Attachments { get; } = new List<KeyValuePair<int, string>>();

    public string sUid { get; set; }
    public int lNumberOfMatchedRules { get; set; }
    public bool bMatchesRules { get; set; }
    public bool bSuccessStatus { get; set; }
    public IEnumerable<string> MatchedRules { get; set; }

    public IncomingEmail()
    {
    }

    public IncomingEmail(tblIncomingEmail e)
    {
        // Convert.ToInt32 throws instead of wrapping if the row's ID is outside the int range.
        lIncomingEmailID = Convert.ToInt32(e.lIncomingEmailID);
        dtReceived = e.dtReceived;
        sSender = e.sSender;
        sSubject = e.sSubject;
        bHTMLEmail = e.bHTMLEmail;
        sBody = e.sBody;
        bProcessed = e.bProcessed;
    }
}
