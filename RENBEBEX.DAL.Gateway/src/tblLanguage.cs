using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// A language to use to be displayed in the UI
    /// </summary>
    [Table("tblLanguage")]
    public class tblLanguage
    {
		/// <summary>
		/// Constructor
		/// </summary>
		public tblLanguage()
		{
		}

        /// <summary>
        /// Primary Key
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lLanguageID { get; set; }

        /// <summary>
        /// A language code usually made up of two parts - a language and dialect. For example "en" = English, General, "en-us" = English - US etc.
        /// </summary>
        [Required]
        [StringLength(10)]
        public string sLanguageCode { get; set; }

        /// <summary>
        /// Display value of the language
        /// </summary>
        [Required]
        public string sDisplayName { get; set; }
    }
}
