#region Using

using Sage.PL.App.Interfaces.Navigation;

#endregion

namespace Sage.PL.App.Interfaces.Repositories
{
    /// <summary>
    /// Interfejs do zapisu i odczytu z baz danych listy filtrów używanych
    /// </summary>
    public interface IFilterRepository<T> : IFilterNavigator<T> where T : IFilter
    {
        #region Methods

        /// <summary>
        /// Removes and creates filters in storage.
        /// </summary>
        void DeleteFilter(T filter);

        /// <summary>
        /// Persists a new filter.
        /// </summary>
        void CreateFilter(T filter);

        #endregion
    }
}
