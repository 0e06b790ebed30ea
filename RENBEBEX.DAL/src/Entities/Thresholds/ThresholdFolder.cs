/*
 * Maps tblThresholdFolder, pairing an ID with a folder name that defaults to empty rather than
 * null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Thresholds;

[Table("tblThresholdFolder")]
public class ThresholdFolder
{
    [Key]
    public int lThresholdFolderId { get; set; }
    public string sFolderName { get; set; } = string.Empty;
}
