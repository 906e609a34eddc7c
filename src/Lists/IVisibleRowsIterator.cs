using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.PL.App.Interfaces.Lists
{
    public interface IVisibleRowsIterator
    {
        /// <summary>
        /// Works on grid row handles, not record ids.
        /// </summary>
        int FirstVisibleRowHandle();
        int PreviousVisibleRowHandle(int rowHandle);
        int NextVisibleRowHandle(int rowHandle);
        int LastVisibleRowHandle();

        /// <summary>
        /// Zwraca listę widocznych RowHandle z listy zaznaczonych wierszy
        /// </summary>
        /// <param name="pred">predicate decyduje które wiersze sa branae pod uwagę</param>
        List<int> GetRowHandles(Predicate<int> pred,bool traverseCollapsed=false);
        /// <summary>
        /// Zwraca listę widocznych RowHandle 
        /// </summary>
        /// <param name="traverseCollapsed">true indicates that rows data is getting from all the rows,
        /// otherwise - only from visible collapsed and expanded rows, specific to appropriate node</param>
        List<int> GetRowHandles(bool traverseCollapsed = false);
    }
}
