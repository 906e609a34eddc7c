/*
 * Dirty flag with property change notification and an event passing an object and the flag.
 */
using System;
using System.ComponentModel;

namespace Sage.PL.App.Interfaces
{
    public interface IDirtyChecking : INotifyPropertyChanged
    {
        bool IsDirty { get; set; }
        event Action<object, bool> IsDirtyChanged;
    }
}
