using System.Collections.Generic;
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.PrinoNex.Models.ViewModels.CustomForms
{
    public class CaribouSurveyViewModel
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

        /// <summary>
        /// Used to set the value of the DatabaseName input. The string is set on
        /// the client side with the Local Storage database name.
        /// </summary>
        public string DatabaseName
        {
            get;
            set;
        }

        /// <summary>
        /// Used to set the value of the SelectionName input. The string is set on
        /// the client side with the Local Storage database name.
        /// </summary>
        public string SelectionName
        {
            get;
            set;
        }

        /// <summary>
        /// The separators are passed to the form so numbers are parsed and shown in the database's
        /// own format.
        /// </summary>
        public string DecimalSeparator { get; set; }
        public string ThousandSeparator { get; set; }


        public IEnumerable<SamplePoint> SamplePoints
        {
            get;
            set;
        }
    }
}
