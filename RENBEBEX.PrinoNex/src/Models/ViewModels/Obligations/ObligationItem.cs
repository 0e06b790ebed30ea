namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    /// <summary>
    /// Obligation View Model
    /// </summary>
    public class ObligationItem
    {
        /// <summary>
        /// Obligation Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Obliagtion Name
        /// </summary>
        public string Name { get; set; }
    }
}
