using System;
using System.Collections.Generic;

namespace Sage.PL.App.Interfaces
{
    public static class IListExtensions
    {
        /// <summary>
        /// Usuwa wszystkie elementy spelniajace warunek z listy.
        /// </summary>
        /// <typeparam name="T">
        /// Typ elementu listy
        /// </typeparam>
        /// <param name="collection">
        /// Lista
        /// </param>
        /// <param name="condition">
        /// Predykat usuwajacy
        /// </param>
        public static Int32 RemoveWhere<T>(this IList<T> collection, Predicate<T> condition) {
            if (null == collection) {
                throw new ArgumentNullException("collection");
            }

            if (null == condition)
            {
                throw new ArgumentNullException("condition");
            }

            int countBefore = collection.Count;

            // Walking backwards keeps the indices of unvisited items valid after each RemoveAt.
            for (int i = collection.Count - 1; 0 <= i; i--) {
                if (true == condition(collection[i])) {
                    collection.RemoveAt(i);
                }
            }

            // Number of removed items, or zero when nothing matched.
            return countBefore - collection.Count;
        }

        /// <summary>
        /// Zamienia istniejacy element spelnijacy kryterium na newItem lub, gdy takowy element nie istnieje, dodaje go do kolekcji.
        /// </summary>
        public static Boolean ReplaceFirstOrAdd<T>(this IList<T> collection, T newItem, Predicate<T> condition) {
            if (null == collection) {
                throw new ArgumentNullException("collection");
            }

            if (null == condition)
            {
                throw new ArgumentNullException("condition");
            }

            // Only the first match is replaced, and later matches stay untouched.
            for (int i = 0; i < collection.Count; i++) {
                if (true == condition(collection[i])) {
                    collection[i] = newItem;
                    return true;
                }
            }

            // With no match, newItem is appended at the end and false is returned. True means an
            // existing item was replaced.
            collection.Add(newItem);

            return false;
        }
    }
}
