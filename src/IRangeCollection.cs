/*
 * Collection contract that adds, removes or replaces many items in one call.
 */
using System.Collections.Generic;

namespace Sage.PL.App.Interfaces
{
    public interface IRangeCollection<T> : ICollection<T>
    {
        void AddRange(IEnumerable<T> collection);
        void RemoveRange(IEnumerable<T> collection);
        void ReplaceRange(IEnumerable<T> collection);
    }
}
