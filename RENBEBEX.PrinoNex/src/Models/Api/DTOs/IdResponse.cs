/*
 * Response object holding a single integer Id and nothing else.
 */
namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class IdResponse
    {
        public int Id { get; set; }
    }
}
