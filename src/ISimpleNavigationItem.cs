/*
 * Navigation entry with a title, active, visible and enabled state, and a command that navigates.
 */
using System.Windows.Input;

namespace Sage.PL.App.Interfaces
{
    public interface ISimpleNavigationItem
    {
        string Title { get; }
        bool IsActive { get; set; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        ICommand NavigateCommand { get; }
    }
}
