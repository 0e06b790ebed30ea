/*
 * Names a kind of sample point, with a deleted flag, optional log-view and special type settings,
 * and update details.
 */
namespace RENBEBEX.BOL.Domain.SamplePoints
{
    public class SamplePointType
    {
        public int Id { get; set; }

        public string? Name { get; set; }

        public bool IsDeleted { get; set; }

        public bool? IsViewLog { get; set; }

        public int? SpecialTypeId { get; set; }

        public int? UpdateUserId { get; set; }

        public DateTime? UpdateDate { get; set; }

        public string? UpdateUsername { get; set; }
    }
}
