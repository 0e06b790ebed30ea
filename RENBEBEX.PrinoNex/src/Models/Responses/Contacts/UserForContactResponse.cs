namespace RENBEBEX.PrinoNex.Models.Responses.Contacts
{
    /// <summary>
    /// Response data for users associated to a Contact
    /// </summary>
    public class UserForContactResponse
    {
        /// <summary>
        /// Gets or sets the id
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the contact id
        /// </summary>
        public int? ContactId
        {
            get;
            set;
        }
    }
}
