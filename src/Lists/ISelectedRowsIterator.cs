/*
 * Declares read-only access to the selected rows as objects and as ids, plus their count.
 */
#region Using

using System.Collections.Generic;

#endregion

namespace Sage.PL.App.Interfaces.Lists
{
    public interface ISelectedRowsIterator
    {
        #region Properties

        IEnumerable<object> SelectedRows { get; }
        IEnumerable<int> SelectedRowsId { get; }
        int SelectedRowsCount { get; }

        #endregion
    }
}
