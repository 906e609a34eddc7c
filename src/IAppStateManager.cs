/*
 * Holds the application state string and raises property change notifications.
 */
using System.ComponentModel;

namespace Sage.PL.App.Interfaces
{
    public interface IAppStateManager : INotifyPropertyChanged
    {
        string AppState { get; set; }
    }
}
