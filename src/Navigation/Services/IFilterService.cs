#region Using

using System.Collections.Generic;
using System.Dynamic;
using Sage.PL.App.Interfaces.DynamicDataAccess;

#endregion

namespace Sage.PL.App.Interfaces.Navigation.Services
{
    public interface IFilterService<T>
    {
        #region Methods

        /// <summary>
        /// Loads a filter definition from an embedded XML resource by name.
        /// </summary>
        Filter ReadFilterFromXmlResource(string xmlResourceName);

        void SaveFilter(Filter filter);
        Filter GetFilter(int id);
        /// <summary>
        /// Deletes the saved filter with the given id.
        /// </summary>
        void Remove(int id);
        IEnumerable<Filter> GetAll();

        /// <summary>
        /// Buduje kolekcje kontrolek filtra używając informacji z Filter object model.
        /// </summary>
        /// <param name="filter">Filtr - może zawierać informacje jakie filtry użyte</param>
        List<IFilterControlView> BuildFilterCollection(Filter filter, bool getBasicFields = true);
        /// <summary>
        /// Buduje kontrolki do wybierania filtrów na bazie podanej listy ColumnDescriptionDTO
        /// </summary>
        List<IFilterControlView> BuildFilterControlsFromDimensions(List<ColumnDescriptionDTO> dims);
        // Odczytuje filtr z danych Dimension associat table
        Filter ReadFilterFromQueryableSource();
        #endregion
    }
}
