/*
 * Generic form of the filter control view that redeclares its view-model property.
 */
#region Using

#endregion

namespace Sage.PL.App.Interfaces.Navigation
{
    /// <summary>
    /// typed control
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IFilterControlView<T> : IFilterControlView
    {
        #region Properties

        /// <summary>
        /// The new modifier hides the base property, so implementers may serve both through one
        /// property.
        /// </summary>
        new IFilterControlViewModel FilterControlViewModel { get; set; }

        #endregion
    }
}
