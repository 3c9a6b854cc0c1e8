namespace TorroZo.Common
{
    public class BaseQuery
    {
        private int _pageSize = 100;

        /// <summary>
        /// Limit to total record count
        /// values above 1000 are capped at 1000, and values of 0 or below fall back to the default (100)
        /// </summary>
        public int PageSize
        {
            get => _pageSize;
            // For example, 5000 becomes 1000 and -3 becomes 100, so the page size always stays
            // between 1 and 1000.
            set => _pageSize = value > 1000 ? 1000 : value <= 0 ? 100 : value;
        }

        /// <summary>
        /// No clamp is applied here, so a negative index is passed through as given.
        /// </summary>
        public int PageIndex { get; set; }
        public string? NameKeywords { get; set; }
        public string? Sort { get; set; }
        public EntityStatus[]? Statuses { get; set; }
    }
}
