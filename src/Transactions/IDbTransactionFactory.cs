using System.Collections.Generic;

namespace Sage.PL.App.Interfaces.Transactions
{
    /// <summary>
    /// Fabryka obiektów <see cref="ITransactionScope"/>
    /// </summary>
    public interface IDbTransactionFactory
    {
        // metody synchronniczne 
        ITransactionScope BeginTransaction();
        /// <summary>
        /// Tworzy nową transakcję
        /// </summary>
        /// <param name="isSynchronizationThread">
        /// Znacznik tego czy wątek w którym nastepuje rejestracja jest wątkiem syncronizacji
        /// </param>
        ITransactionScope BeginTransaction(bool isSynchronizationThread);

        /// <summary>
        /// Tworzy transakcje korzystająć z listy lock'ów
        /// </summary>
        ITransactionScope BeginTransaction(IList<ILockBase> lockList);
    }
}
