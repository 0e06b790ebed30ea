/*
 * Links one alert to one auto import. lEmailAlertId binds to the column im_EmailAlert_AutoImportId
 * named in its attribute, not to its own name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.SprocResults.Emails
{
    public class EmailAlertImporterResult
    {
        [Column("im_EmailAlert_AutoImportId")]
        public int lEmailAlertId { get; set; }
        [Column("lAutoImportId")]
        public int lAutoImportId { get; set; }
    }
}
