/*
 * Declares list-view operations: opening by id with an editable flag, changing position, querying
 * position type, resetting navigation buttons and signalling closing.
 */
using Sage.PL.App.Interfaces.Enums;

namespace Sage.PL.App.Interfaces.Lists
{
    public interface IListServerProxy
    {
        /// <summary>
        /// Zwraca true jeżeli zamknięto listę
        /// </summary>
        bool OpenListView(int id, bool editable);
        int ChangePosition(int id, ListViewMove move);
        CardIndexPosition CurrentPositionType(int id);
        void ResetNavigationButtons();
        void ClosingListView();
    }
}
