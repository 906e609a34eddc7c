/*
 * Declares one method returning the main window's native handle as IntPtr.
 */
#region Using

using System;

#endregion

namespace Sage.PL.App.Interfaces.Navigation
{
    public interface IMainWindowHandleProvider
    {
        #region Methods

        IntPtr GetMainWindowHandle();

        #endregion
    }
}
