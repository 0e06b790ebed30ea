/*
 * Entity Framework entity for the tblTranslation table, holding a named translation that links a
 * source variable id to a target variable id, with the updating user, update time, comment, a
 * nullable delete flag and a status byte.
 */
namespace RENBEBEX.DAL
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblTranslation")]
  public partial class tblTranslation
  {
    [Key]
    public int lTranslationID { get; set; }

    /// <summary>
    /// StringLength sets the column's model maximum, 50 here.
    /// </summary>
    [StringLength(50)]
    public string sLongName { get; set; }

    [StringLength(20)]
    public string sShortName { get; set; }

    public int lSourceVarID { get; set; }

    public int lTargetVarID { get; set; }

    public int lUpdateUserID { get; set; }

    public DateTime? dtUpdate { get; set; }

    [StringLength(1000)]
    public string sComment { get; set; }

    public int? bDeleted { get; set; }

    public byte? lStatusID { get; set; }
  }
}
