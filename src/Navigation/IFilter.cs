#region Using


#endregion

namespace Sage.PL.App.Interfaces.Navigation
{
    /// <summary>
    /// Interfejs do zapisu i pobierania filtrów
    /// </summary>
    public interface IFilter
    {
        #region Properties

        /// <summary>
        /// A saved filter: display name, where-clause text, and whether it is built in rather than
        /// user made.
        /// </summary>
        string Name { get; set; }
        string QueryString { get; set; }
        bool IsPredefined { get; set; }

        #endregion
    }
}
