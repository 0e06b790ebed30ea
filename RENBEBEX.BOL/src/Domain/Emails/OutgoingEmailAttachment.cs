/*
 * Holds an attachment's id, file name and size, with its content bytes captured by the primary
 * constructor and encoded only on request.
 */
namespace RENBEBEX.BOL.Domain.Emails;

public class OutgoingEmailAttachment(byte[] contentBytes)
{
    /// <summary>
    /// Passes null content, so ContentAsBase64 on an instance made this way throws
    /// ArgumentNullException from Convert.
    /// </summary>
    public OutgoingEmailAttachment() : this(null!) { }

    public int Id { get; set; }
    public string? FileName { get; set; }

    public decimal SizeInKB { get; set; }

    public string ContentAsBase64() => Convert.ToBase64String(contentBytes);
}
