/*
 * Maps a named folder of sample templates in tblSampleTemplateFolder and records who last updated
 * it and when.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.SampleTemplates
{
    [Table("tblSampleTemplateFolder")]
    public class SampleTemplateFolder
    {
        [Key]
        [Column("lSampleTemplateFolderID")]
        public int Id { get; set; }

        /// <summary>
        /// The folder name is optional but limited to 50 characters.
        /// </summary>
        [Column("sFolder")]
        [StringLength(50)]
        public string Name { get; set; }

        [Column("dtUpdate")]
        public DateTime? UpdateDate { get; set; }

        [Column("lUpdateUserID")]
        public int? UpdateUserId { get; set; }

    }
}
