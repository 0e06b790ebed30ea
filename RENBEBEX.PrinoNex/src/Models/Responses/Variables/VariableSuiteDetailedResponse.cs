using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Variables
{
    /// <summary>
    /// Response containing all necessary information for updating a variable suite
    /// including its variable membership
    /// </summary>
    public class VariableSuiteDetailedResponse
    {
        /// <summary>
        /// Gets and sets the variable suite Id
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the variable suite name
        /// </summary>
        public string LongName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the variable suite short name
        /// </summary>
        public string ShortName
        {
            get;
            set;
        }

        /// <summary>
        /// A collection of variables to associate to this suite
        /// </summary>
        public IEnumerable<int> Variables
        {
            // Has no initial value, so it is null until set; readers should handle null as well as
            // an empty list.
            get;
            set;
        }
    }
}
