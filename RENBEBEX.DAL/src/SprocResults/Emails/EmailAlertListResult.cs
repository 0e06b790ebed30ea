/*
 * Holds one alert id and name. lEmailAlertId binds to the im_EmailAlertId column named in its
 * attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace RENBEBEX.DAL.SprocResults.Emails
{
    public class EmailAlertListResult
    {
        [Column("im_EmailAlertId")]
        public int lEmailAlertId { get; set; }
        [Column("sAlertName")]
        public string? sAlertName { get; set; }
    }
}
