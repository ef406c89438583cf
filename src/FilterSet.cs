using System.Text.RegularExpressions;

namespace MulSync
{
    /// <summary>
    /// How a filter pattern is matched. The settings file stores the number.
    /// </summary>
    public enum FilterType
    {
        PlaneText = 0,
        Wildcard = 1,
        Regex = 2,
    }

    /// <summary>
    /// An exclusion pattern for folders or files.
    /// </summary>
    public class FilterSet
    {
        public string FilterPattern { get; set; }
        public int FilterType { get; set; }
        public Regex RegexObj { get; set; }

        /// <summary>
        /// Builds RegexObj for a regular expression filter. Like the other kinds it ignores case.
        /// </summary>
        public void compile()
        {
            if (FilterType == (int)MulSync.FilterType.Regex)
            {
                RegexObj = new Regex(FilterPattern, RegexOptions.IgnoreCase);
            }
            else
            {
                RegexObj = null;
            }
        }
    }
}
