/*
 * GUI flag for a session, settable directly or through a delegate.
 */
using System;

namespace Sage.PL.App.Interfaces
{
    public interface ISessionWithGUI
    {
        bool WithGUI { get; set; }
        Func<bool> WithGUIDelegate { get; set; }
    }
}
