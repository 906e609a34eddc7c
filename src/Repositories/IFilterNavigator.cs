#region Using

using System.Collections.Generic;

#endregion

namespace Sage.PL.App.Interfaces.Repositories
{
    /// <summary>
    /// Interfejs do pobierania filtrów
    /// </summary>
    public interface IFilterNavigator<T>
    {
        #region Methods

        /// <summary>
        /// Returns all stored filters.
        /// </summary>
        IEnumerable<T> GetFilters();

        #endregion
    }
}
