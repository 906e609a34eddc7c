/*
 * Navigation entry whose activation runs its command: setting IsActive to true executes the
 * command when it can execute. Visibility comes from an optional delegate that listeners re-read
 * when AppState changes are forwarded through OnExternalPropertyChanged. PropertyChanged is raised
 * for IsActive on each real change and for IsVisible on each forwarded AppState change.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Sage.PL.App.Interfaces
{
    public class SimpleNavigationItem : ISimpleNavigationItem, INotifyPropertyChanged
    {
        private readonly string title;
        private Action execute;
        private Func<bool> canExecute;
        private readonly Func<bool> isVisible;
        private readonly ICommand navigateCommand;
        private bool isActive;
        /// <summary>
        /// Wraps the delegates in a SimpleCommand; the unique key is set here because the chained
        /// call leaves it at its default.
        /// </summary>
        public SimpleNavigationItem(string title, Action execute, Func<bool> canExecute, Func<bool> isVisible = null, string uniqueKey = null)
            : this(title, new SimpleCommand(execute, canExecute), isVisible)
        {
            this.UniqueKey = uniqueKey;
        }

        public SimpleNavigationItem(string title, ICommand command, Func<bool> isVisible = null, string uniqueKey = null)
        {
            this.title = title;
            this.isVisible = isVisible;
            this.navigateCommand = command;
            this.UniqueKey = uniqueKey;
        }

        public string Title => this.title;

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;

                    this.OnPropertyChanged("IsActive");

                    // Deactivation only notifies. The command runs only on a change to true, so
                    // setting true again while already active does nothing.
                    if (false == this.isActive)
                    {
                        return;
                    }

                    if ((null != this.NavigateCommand) && (true == this.NavigateCommand.CanExecute(null)))
                    {
                        this.NavigateCommand.Execute(null);
                    }
                }
            }
        }


        public bool IsVisible
        {
            // No delegate means always visible; otherwise the delegate is evaluated on every read.
            get { return this.isVisible == null || this.isVisible(); }
        }

        public bool IsEnabled
        {
            get { return true; }
        }

        public string UniqueKey { get; private set; }

        public ICommand NavigateCommand => this.navigateCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Used as a PropertyChanged handler on another object, it reacts only to the "AppState"
        /// name, prompting listeners to re-read IsVisible.
        /// </summary>
        public void OnExternalPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AppState")
            {
                this.OnPropertyChanged(nameof(this.IsVisible));
            }
        }
    }
}
