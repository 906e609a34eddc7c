/*
 * Public fields with no change notification of their own; callers assign them and then raise
 * PropertyChanged by name through the public method.
 */
using System.ComponentModel;

namespace Sage.PL.App.Interfaces.ShowInformation
{
    public class AppStateAndLicenceInformation : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public string AppState;

        public bool IsAuctionLicenceActive;

        public void OnPropertyChanded(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
