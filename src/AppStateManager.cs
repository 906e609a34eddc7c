/*
 * Holds the current application state as a string and raises PropertyChanged for "AppState" only
 * when the value actually changes. SimpleNavigationItem.OnExternalPropertyChanged reacts to
 * exactly that property name, so the literal must stay in step with it.
 */
using System.ComponentModel;

namespace Sage.PL.App.Interfaces
{
    public class AppStateManager : IAppStateManager
    {
        string appState;

        public string AppState
        {
            get => appState;
            set
            {
                if (this.appState != value)
                {
                    this.appState = value;
                    this.OnPropertyChanged("AppState");
                }
            }
        }

        #region INotifyPropertyChanged Members
        void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
