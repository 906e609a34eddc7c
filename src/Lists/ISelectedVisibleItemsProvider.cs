/*
 * Declares getters for the ids of selected visible items and for the first such item as an object.
 */
namespace Sage.PL.App.Interfaces.Lists
{
    #region Using

    using System.Collections.Generic;

    #endregion

    public interface ISelectedVisibleItemsProvider
    {
        #region Properties

        IEnumerable<int> SelectedVisibleItemsIds { get; }
        object FirstSelectedVisibleItem { get; }

        #endregion
    }
}
