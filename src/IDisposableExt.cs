/*
 * An IDisposable that also reports IsDisposed and raises a Disposed event.
 */
using System;

namespace Sage.PL.App.Interfaces
{
    public interface IDisposableExt : IDisposable
    {
        bool IsDisposed { get; }

        event EventHandler Disposed;
    }


}
