/*
 * Extends the flat navigation item with a child list, so items can be nested into a tree.
 * IsExpanded raises PropertyChanged through the base class only when its value actually changes.
 */
using Sage.PL.App.Interfaces.Enums;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Sage.PL.App.Interfaces
{
    public class HierarchicalNavigationItem : SimpleNavigationItem
    {
        public const string PathSeparator = "//";
        private bool isExpanded;
        /// <summary>
        /// Wraps the delegates in a SimpleCommand and forwards the unique key to the command-based
        /// constructor.
        /// </summary>
        public HierarchicalNavigationItem(string title, Action execute, Func<bool> canExecute, Func<bool> isVisible = null, string uniqueKey = null)
            : this(title, new SimpleCommand(execute, canExecute), isVisible, uniqueKey)
        { }

        public HierarchicalNavigationItem(string title, ICommand command, Func<bool> isVisible = null, string uniqueKey = null)
            : base(title, command, isVisible, uniqueKey)
        {
            // Children start empty; replacing the whole collection through the setter raises no
            // change notification.
            SubNavigationItems = new ObservableCollection<HierarchicalNavigationItem>();
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (isExpanded != value)
                {
                    isExpanded = value;
                    OnPropertyChanged(nameof(IsExpanded));
                }
            }
        }
        public ObservableCollection<HierarchicalNavigationItem> SubNavigationItems { get; set; }
    }
}
