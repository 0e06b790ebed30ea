namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    /// <summary>
    /// A threshold folder with Id/Name pairs of the thresholds it holds; the folder of Id 0 or below takes the
    /// "all thresholds" name the caller passes (ThresholdProfile).
    /// </summary>
    public class ThresholdFolderResponse
    {
        public int Id { get; set; }

        public string? Name { get; set; }

        public ICollection<KeyValuePair<int, string>> Thresholds { get; } = [];
    }
}
