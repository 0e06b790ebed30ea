namespace RENBEBEX.PrinoNex.Models.Responses.Variables
{
    public class VariableListItemResponse
    {
        /// <summary>
        /// The variable Id
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// The variable display name
        /// </summary>
        public string LongName
        {
            get;
            set;
        }

        /// <summary>
        /// The variable shortened name
        /// </summary>
        public string ShortName
        {
            get;
            set;
        }

        /// <summary>
        /// The unit name
        /// </summary>
        public string UnitName
        {
            get;
            set;
        }

        /// <summary>
        /// The Physically possible minimum value - can be null
        /// </summary>
        public double? PhysicalMin
        {
            get;
            set;
        }

        /// <summary>
        /// The Physically possible maximum value - can be null
        /// </summary>
        public double? PhysicalMax
        {
            get;
            set;
        }

        /// <summary>
        /// The variable colour - can be null
        /// </summary>
        public string Colour
        {
            get;
            set;
        }
    }
}
