/*
 * Maps a plotting settings row with an lSelectionID column, a tblSelection navigation property,
 * and collections of tblSurferSettings_Colour and tblVariable rows. The constructor starts both
 * collections empty. The class has no Table attribute, so its table name comes from the context's
 * naming conventions.
 */
namespace RENBEBEX.DAL
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblSurferSetting
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblSurferSetting()
        {
            this.tblSurferSettings_Colour = new HashSet<tblSurferSettings_Colour>();
            tblVariables = new HashSet<tblVariable>();
        }
    
        [Key]
        public int lSurferSettingsID { get; set; }
        public int lSelectionID { get; set; }
        /// <summary>
        /// None of the string properties here has a StringLength, so this class declares no maximum
        /// length for them.
        /// </summary>
        public string sTitle { get; set; }
        /// <summary>
        /// The y-prefixed settings are bytes, so each code is limited to 0 through 255.
        /// </summary>
        public byte yPlotType { get; set; }
        public byte yGriddingMethod { get; set; }
        public byte ySummaryOperation { get; set; }
        public bool bIncludeSamplePointLabels { get; set; }
        public string sBaseLayerFileLocation { get; set; }
        public int lPointSize { get; set; }
        public byte yNumberOfClasses { get; set; }
        public byte yPointSymbol { get; set; }
        public bool bAddVariableToTitle { get; set; }
        public virtual tblSelection tblSelection { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblSurferSettings_Colour> tblSurferSettings_Colour { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblVariable> tblVariables { get; set; }
    }
}
