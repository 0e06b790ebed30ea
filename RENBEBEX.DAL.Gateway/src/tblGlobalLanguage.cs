using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// Table of text to show in the UI in different languages
    /// </summary>
    [Table("tblGlobalLanguage")]
    public class tblGlobalLanguage
    {
        /// <summary>
        /// No key attribute is shown, so the ID property is taken as the primary key by name;
        /// renaming it needs an explicit key.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Key to the text
        /// </summary>
        public string KeyValue { get; set; }
        /// <summary>
        /// The text to display
        /// </summary>
        public string DisplayValue { get; set; }
        /// <summary>
        /// Language that the display value will be shown in
        /// </summary>
        [StringLength(20)]
        public string LanguageValue { get; set; }
    }
}
