namespace RENBEBEX.BOL.Domain.Enums.Filters
{
    public enum FilterInputType
    {
        /// <summary>
        /// The lowercase names are kept as they stand; zero means no input.
        /// </summary>
        none = 0,
        select = 1,
        text = 2,
        date = 3,
        radio = 4,
        // The number input the web app's FilterService gives doubles, strings and unknown field types; numbered after the stored ones.
        number = 5,
    }
}
