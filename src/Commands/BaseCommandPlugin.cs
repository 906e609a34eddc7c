/*
 * Builds a toolbar command from the two delegates given to the constructor. Execute and CanExecute
 * pass their parameter straight to those delegates. The seven display properties share one private
 * SetProperty helper. That helper stores a new value and raises PropertyChanged only when the
 * default equality comparer finds a difference. CanExecuteChanged has no list of its own: it hands
 * subscribers to WPF's global requery event, and a derived class may override it to use another
 * source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace Sage.PL.App.Interfaces.Commands
{
    /// <summary>
    /// Toolbar command plug-in built from two delegates, which are called unchecked. The display
    /// properties notify only when their value changes; T is the kind of argument the command
    /// expects.
    /// </summary>
    public class BaseCommandPlugin<T> : ICommandPlugin
    {
        /// <summary>
        /// Receives the parameter as a plain object; nothing checks it against T before the call.
        /// </summary>
        private readonly Action<object> execute;
        private readonly Func<object, bool> canExecute;

        private string headerInfo;
        private Orientation orientation;
        private string imageSourceName;
        private string toolbarTipContent;
        private string activeImageSourceName;
        private string disabledImageSourceName;
        private bool showCommandLabel;

        public BaseCommandPlugin(Action<object> execute, Func<object, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public string HeaderInfo
        {
            get => this.headerInfo;
            set => this.SetProperty(ref this.headerInfo, value, nameof(this.HeaderInfo));
        }

        public Orientation Orientation
        {
            get => this.orientation;
            set => this.SetProperty(ref this.orientation, value, nameof(this.Orientation));
        }

        public string ImageSourceName
        {
            get => this.imageSourceName;
            set => this.SetProperty(ref this.imageSourceName, value, nameof(this.ImageSourceName));
        }

        public string ToolbarTipContent
        {
            get => this.toolbarTipContent;
            set => this.SetProperty(ref this.toolbarTipContent, value, nameof(this.ToolbarTipContent));
        }

        public string ActiveImageSourceName
        {
            get => this.activeImageSourceName;
            set => this.SetProperty(ref this.activeImageSourceName, value, nameof(this.ActiveImageSourceName));
        }

        public string DisabledImageSourceName
        {
            get => this.disabledImageSourceName;
            set => this.SetProperty(ref this.disabledImageSourceName, value, nameof(this.DisabledImageSourceName));
        }

        public bool ShowCommandLabel
        {
            get => this.showCommandLabel;
            set => this.SetProperty(ref this.showCommandLabel, value, nameof(this.ShowCommandLabel));
        }

        /// <summary>
        /// The only place T is used; callers can ask for it, while the class itself handles every
        /// argument as object.
        /// </summary>
        public Type GetCommandDataType()
        {
            return typeof(T);
        }

        public bool CanExecute(object parameter)
        {
            return this.canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            this.execute(parameter);
        }

        /// <summary>
        /// WPF re-queries CanExecute of every command when its input state changes.
        /// </summary>
        public virtual event EventHandler CanExecuteChanged
        {
            // Handlers are attached to the static CommandManager.RequerySuggested, so they fire on
            // WPF's requery cycle rather than when this command's own state changes.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so derived classes can announce their own properties; with no subscribers the
        /// null-conditional call does nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Example: a fresh instance has ShowCommandLabel false, so setting it to false raises
        /// nothing, while setting true stores it and raises PropertyChanged once with
        /// "ShowCommandLabel". Strings compare by value, so assigning an equal string is also
        /// silent.
        /// </summary>
        private void SetProperty<TValue>(ref TValue field, TValue value, string propertyName)
        {
            if (!EqualityComparer<TValue>.Default.Equals(field, value))
            {
                field = value;
                this.OnPropertyChanged(propertyName);
            }
        }
    }
}
