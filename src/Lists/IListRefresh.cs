#region Using

#endregion

namespace Sage.PL.App.Interfaces.Lists
{
    /// <summary>
    /// Interfejs listy, która umożliwia odświeżenie listy
    /// </summary>
    public interface IListRefresh
    {
        #region Methods

        /// <summary>
        /// Odświeżenie listy
        /// </summary>
        void Refresh();

        /// <summary>
        /// Odświeżenie listy do wybranego rekordu na podstawie Id
        /// </summary>
        /// <param name="recordId">Id rekordu</param>
        void Refresh(int recordId);

        /// <summary>
        /// Odświeżenie listy do wybranego rekordu na podstawie nazwy i wartości kolumny klucza PK
        /// </summary>
        void Refresh(string keyName, object keyValue);

        #endregion
    }
}
