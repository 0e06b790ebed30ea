/*
 * Holds one optional flag; null keeps an omitted choice apart from an explicit false.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Importing;

public class AcceptBatchRequest
{
    public bool? CommitDuplicates { get; set; }
}
