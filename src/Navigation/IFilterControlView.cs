#region Using

#endregion

namespace Sage.PL.App.Interfaces.Navigation
{
    /// <summary>
    /// interfejs control, dla inv
    /// </summary>
    public interface IFilterControlView
    {
        #region Properties

        /// <summary>
        /// Model holding the label, values and operator a filter control edits.
        /// </summary>
        IFilterControlViewModel FilterControlViewModel { get; set; }

        #endregion
    }
}
