/*
 * Shell services for views and windows. It registers routed commands and adds navigation items
 * under a unique key, either as an action with a can-execute check or as an ICommand, optionally
 * grouped, with a visibility callback and a sort order that defaults to 1000. It also shows
 * controls as windows or dialogs, shows or navigates to views built by supplier callbacks, reports
 * messages, asks the user a question answered by a MessageBoxResult, and adds menu items.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Sage.PL.App.Interfaces.Enums;
using Microsoft.Practices.Prism;
using Sage.PL.App.Interfaces.Navigation;

namespace Sage.PL.App.Interfaces
{
    public interface IShellNavigator
    {
        void RegisterCommand(ICommand command, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute);

        void AddNavigationItem(string uniqueKey, string title, Action execute, Func<bool> canExecute, Func<bool> isVisible = null, double order = 1000);

        void AddNavigationItem(string uniqueKey, string title, ICommand command, Func<bool> isVisible = null, double order = 1000);

        void AddNavigationItem(string uniqueKey, string group, string title, Action execute, Func<bool> canExecute, Func<bool> isVisible = null, double order = 1000);

        void AddNavigationItem(string uniqueKey, string group, string title, ICommand command, Func<bool> isVisible = null, double order = 1000);

        /// <summary>
        /// ShowWindow and ShowDialog default to the Standard layout, and ShowWindow also defaults
        /// to a single-instance window.
        /// </summary>
        bool? ShowWindow(UserControl control, string title = null, WindowLayoutType windowLayoutType = WindowLayoutType.Standard, bool isSingleInstanceWindow = true);

        bool? ShowDialog(UserControl control, string title = null, WindowLayoutType windowLayoutType = WindowLayoutType.Standard);

        /// <summary>
        /// Only this ShowView overload requires views that are both IActiveAware and IFilterable,
        /// and it takes a parameter object instead of a show action.
        /// </summary>
        TView ShowView<TView>(Func<TView> viewSupplier, bool createNew, object parameter) where TView : class, IActiveAware, IFilterable;

        TView ShowView<TView>(Func<TView> viewSupplier, bool createNew = false, Action<TView> showAction = null) where TView : class;

        TNavi Navigate<TNavi, TView>(string uniqueKey, Func<TNavi> navigationSupplier, Func<TView> viewSupplier)
            where TNavi : class
            where TView : class, IActiveAware;

        void ShowError(string errorMessage);

        void ShowInfo(string info);

        void ShowCancelEdit(string warning);

        MessageBoxResult AskUser(string question);

        void AddMenuItem(string parentRegionName, MenuItem menuItem, string regionName = null);

        bool? Show(UserControl control, ShowWindowParams showWindowParams);

    }
}
