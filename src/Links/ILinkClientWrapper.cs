/*
 * Returns the wrapped client as an IntPtr handle.
 */
using System;

namespace Sage.PL.App.Interfaces.Links
{
    public interface ILinkClientWrapper
    {
        IntPtr GetClient();
    }
}
