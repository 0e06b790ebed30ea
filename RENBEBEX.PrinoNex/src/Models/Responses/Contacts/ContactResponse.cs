using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Contacts;

/// <summary>
/// Response body containing contact information
/// </summary>
public class ContactResponse
{
    /// <summary>
    /// Gets and sets the contact Id
    /// </summary>
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets and sets the primary name to reference a contact by
    /// </summary>
    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets and sets the contact's Email address(s)
    /// </summary>
    public string Emails
    {
        get;
        set;
    }

    /// <summary>
    /// Gets and sets the contact's mobile phone number
    /// </summary>
    public string Mobile
    {
        get;
        set;
    }

    /// <summary>
    /// Get-only and already empty; pairs of user id and name are added to it.
    /// </summary>
    public ICollection<KeyValuePair<int, string>> Users { get; } = new List<KeyValuePair<int, string>>();
}
