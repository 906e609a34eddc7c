using System;

namespace Sage.PL.App.Interfaces.Lists
{
    /// <summary>
    /// Current-row access shared by grids; CurrentRow is untyped, so callers cast it.
    /// </summary>
    public interface ICurrentRowProvider
    {
        /// <summary>
        /// Id bieżącej w liście
        /// </summary>
        int CurrentRowId { get; }

        /// <summary>
        /// Zwraca bieżący wiersz jako anonimowy objekt
        /// </summary>
        Object CurrentRow { get; }
    }
}
