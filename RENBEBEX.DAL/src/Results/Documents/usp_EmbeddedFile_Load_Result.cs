namespace RENBEBEX.DAL.Results.Documents;
#pragma warning disable CS1591
/// <summary>
/// Holds one embedded file with its id, optional update values, the file contents as a nullable
/// byte array, an sMD5 string and a file name.
/// </summary>
public class usp_EmbeddedFile_Load_Result
{
    public int lEmbeddedFileID { get; set; }
    public int? lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    public byte[]? oFile { get; set; }
    public string? sMD5 { get; set; }
    public string? sFileName { get; set; }
}
