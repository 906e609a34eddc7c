/*
 * Declares a single method that applies a filter given as a string.
 */
namespace Sage.PL.App.Interfaces.Navigation
{
    public interface IFilterable
    {
        void SetFilter(string queryString);
    }
}
