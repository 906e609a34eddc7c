namespace Sage.PL.App.Interfaces.Transactions
{
    /// <summary>
    /// Wszelakie zachowania zapewniające lockowanie obiektu na dłuższy czas
    /// </summary>
    public interface ILockBase
    {
        /// <summary>
        /// Ustalenie lock'a na obiekcie
        /// </summary>
        void LockBase();
        /// <summary>
        /// Releases the lock; IsLocked reports whether it is held.
        /// </summary>
        void Dispose();
        bool IsLocked();
    }
}
