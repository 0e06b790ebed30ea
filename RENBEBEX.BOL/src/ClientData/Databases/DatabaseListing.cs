namespace RENBEBEX.BOL.ClientData.Databases
{
    /// <summary>
    ///     A monolothic gateway containing users may wish to list databases to allow the user to pick one
    /// </summary>
    public class DatabaseListing
    {
        /// <summary>
        /// Public fields, not properties, hold the id and name of a database that can be listed for
        /// picking.
        /// </summary>
        public int id;
        public string name;
    }
}
