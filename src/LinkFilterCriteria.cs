/*
 * Holds filter and search inputs; the flags treat null, empty or whitespace as missing, and a
 * filter needs both name and string.
 */
namespace Sage.PL.App.Interfaces
{
    public class LinkFilterCriteria
    {
        public string FilterName;
        public string FilterString;
        public string SearchText;

        public bool HasFilterCriteria => !string.IsNullOrWhiteSpace(this.FilterName) && !string.IsNullOrWhiteSpace(this.FilterString);
        public bool HasSearchText => !string.IsNullOrWhiteSpace(this.SearchText);
    }
}
