using System;

namespace Sage.PL.App.Interfaces.Transactions
{
    /// <summary>
    /// Reprezentacja blokady
    /// </summary>
    public interface ITransactionScope : IDisposable
    {
        /// <summary>
        /// Commits the transaction; otherwise Dispose ends it without committing.
        /// </summary>
        void Commit();
    }
}
