/*
 * Who updated a threshold and the comment left with it.
 */
using System.Web;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Thresholds
{
    public class ThresholdHistoryResponse
    {
        public string UpdatedBy { get; set; }
        public string Comment { get; set; }
    }
}
