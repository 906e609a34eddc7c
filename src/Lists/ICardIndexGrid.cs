using Sage.PL.App.Interfaces.Enums;
using System;
using System.Collections.Generic;

namespace Sage.PL.App.Interfaces.Lists
{
    /// <summary>
    /// Informacje o metodach wymaganych od listy wyświetlającej się w formularzu CardIndexLinkForm
    /// </summary>
    public interface ICardIndexGrid : ICurrentRowProvider, IListRefresh, ICardIndexLinkInfo
    {
        /// <summary>
        /// Iteracja całego kontenera z przetworzeniem przyjmującym id, obiekt przetwarzany
        /// </summary>
        /// <param name="iteration">delegate iteracji </param>
        void UseSelectedRows(Action<int, IEnumerable<object>> iteration);

        /// <summary>
        /// Iteracja całego kontenera id zaznaczonych pozycji
        /// </summary>
        /// <param name="iteration">delegate iteracji </param>
        void UseSelectedRowsId(Action<IEnumerable<int>> iteration);

        /// <summary>
        /// Overload taking the selection as one filter object instead of an id sequence, so callers
        /// can build SQL from it.
        /// </summary>
        void UseSelectedRowsId(Action<ICardIndexQueryFilter> iteration);

        /// <summary>
        /// Zwraca iterator po collection zaznaczonych pozycji
        /// </summary>
        IEnumerable<int> GetSelectedRowsIterator();
        /// <summary>
        /// Liczba zaznaczonych wierszy
        /// </summary>
        int SelectedRowsCount { get; }


        /// <summary>
        /// Stan tabeli pozycji
        /// </summary>
        SelectionStatus SelectionStatus { get; }


        /// <summary>
        /// Zwalnia zaznaczenie rekordu
        /// </summary>
        void ClearSelection();

        /// <summary>
        /// Resets selection, so the current item is selected
        /// </summary>
        void ResetSelection();

        /// <summary>
        /// Nadajemy focus na tabelę CardIndex
        /// </summary>
        bool SetFocus();

        /// <summary>
        /// Zwraca filtr dla zaznaczonych lub aktualnej pozycji
        /// </summary>
        /// <returns> filtr częśc where zapytania sql</returns>
        string GetSelectionFilter();
        /// <summary>
        /// Zwraca informację czy wszystkie pozycje są zaznaczone
        /// </summary>
        bool AllRowsSelected { get; }


        /// <summary>
        /// True jeżeli jakiś filtr jest aktywny
        /// </summary>
        bool IsTextFilterActive { get; }
        /// <summary>
        /// Zwraca informację o nałożonych filtrach ustawionych poza standardowym filtrem tekstowym
        /// </summary>
        bool IsCustomFilterActive { get; }
        /// <summary>
        /// Czy jakieś filtry wyboru danych ustawione
        /// </summary>
        bool IsFilterActive { get; }

        /// <summary>
        /// Zwraca aktywne filtry dla bieżących lub zaznaczonych pozycji w postaci where sql
        /// </summary>
        /// <param name="selected">czy dla zaznaczonych czy bieżącej pozycji</param>
        string GetActiveSqlFilter(bool selected);

        /// <summary>
        /// Zwraca sql - subquery dla listy rekordów
        /// </summary>
        /// <param name="selected">dla zaznaczonych czy bieżącego wiersza, ale samego identyfikatora</param>
        /// <param name="idColumnName">nazwa kolumny jak ma być w wynikowym zapytaniu lub null wtedy nazwyPrimaryKey </param>
        string PrepareSqlSubquery(bool selected, string idColumnName);

        /// <summary>
        /// Navigation over visible rows by id; the client overloads let the grid report back to the
        /// window that asked.
        /// </summary>
        int GetFirstVisibleRowId();
        int GetFirstVisibleRowId(IListNavigationClient client);
        int GetPreviousVisibleRowId(int id);
        int GetPreviousVisibleRowId(int id, IListNavigationClient client);
        int GetNextVisibleRowId(int id);
        int GetNextVisibleRowId(int id, IListNavigationClient client);
        int GetLastVisibleRowId();
        int GetLastVisibleRowId(IListNavigationClient client);
        /// <summary>
        /// Tells whether the id sits first, last or in between, for enabling navigation buttons.
        /// </summary>
        CardIndexPosition GetRowPositionType(int id);
        #region Events

        /// <summary>
        /// Raised separately for visibility, selection and current-row changes; subscribers should
        /// not assume one implies another.
        /// </summary>
        event EventHandler RowVisibilityChanged;
        event EventHandler RowSelectionChanged;
        event EventHandler CurrentRowChanged;

        #endregion

        /// <summary>
        /// Nazwa kolumny identyfikatora
        /// </summary>
        string IdentifierColumnName { get; set; }

        /// <summary>
        /// Zwraca sortowania kolumn set tab1.id , tab2.name ,
        /// </summary>
        string GetColumnsSort();
    }
}
