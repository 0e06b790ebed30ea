namespace RENBEBEX.PrinoNex.Models.Responses.Variables
{
    /// <summary>
    /// Response containing details of a variable suite to be shown in a list
    /// </summary>
    public class VariableSuiteListItemResponse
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
    }
}
