namespace EvnoTro.Models
{
    /// <summary>
    /// One caption/value pair of a cached row; Type is the list it belongs to.
    /// </summary>
    public class SummaryItems : Generic
    {
        public string Id { get; set; }
        public string Caption { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
        public string BackColor { get; set; }
        public bool Display { get; set; }
    }
}
