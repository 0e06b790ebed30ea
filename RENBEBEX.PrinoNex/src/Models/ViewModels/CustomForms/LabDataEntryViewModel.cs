/*
 * Carries the values a lab data-entry form needs: database and selection ids and names,
 * number-formatting separators and a web version. All are plain settable properties, and nothing
 * here parses or checks them.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.CustomForms
{
    public class LabDataEntryViewModel
    {
        public int DatabaseId
        {
            get;
            set;
        }

        public int SelectionId
        {
            get;
            set;
        }

        public string DatabaseName
        {
            get;
            set;
        }

        public string SelectionName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the decimal separator
        /// </summary>
        public string DecimalSeparator
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the group separator
        /// </summary>
        public string ThousandSeparator
        {
            get;
            set;
        }
        /// <summary>
        /// Stored as a double rather than a version string, so a value written as 2.10 is held and
        /// printed as 2.1.
        /// </summary>
        public double WebVersion
        {
            get;
            set;
        }
    }
}
