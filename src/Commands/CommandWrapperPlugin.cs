/*
 * Adapts an existing ICommand into a command plug-in. The base delegates forward to the wrapped
 * command, and CanExecuteChanged subscriptions go to that command's own event. Both visibility
 * flags are read from optional delegates.
 */
using System;
using System.Windows.Input;

namespace Sage.PL.App.Interfaces.Commands
{
    /// <summary>
    /// Command plug-in that wraps an existing command. A null command never executes and cannot
    /// execute. No visibility delegate means always visible.
    /// </summary>
    public class CommandWrapperPlugin<T> : BaseCommandPlugin<T>
    {
        private readonly ICommand command;
        private readonly Func<bool> isVisible;
        private readonly Func<bool> isVisibleInContextMenu;

        public CommandWrapperPlugin(ICommand command)
            : this(command, null, null)
        {
        }

        public CommandWrapperPlugin(ICommand command, Func<bool> isVisible)
            : this(command, isVisible, null)
        {
        }

        /// <summary>
        /// The lambdas capture the constructor argument rather than the field, so the base
        /// delegates work before this body assigns the fields.
        /// </summary>
        public CommandWrapperPlugin(ICommand command, Func<bool> isVisible, Func<bool> isVisibleInContextMenu)
            : base(parameter => command?.Execute(parameter), parameter => command != null && command.CanExecute(parameter))
        {
            this.command = command;
            this.isVisible = isVisible;
            this.isVisibleInContextMenu = isVisibleInContextMenu;
        }

        /// <summary>
        /// Calls the delegate on every read, so the result can follow changing state.
        /// </summary>
        public bool IsVisible => this.isVisible == null || this.isVisible();

        public bool IsVisibleInContextMenu => this.isVisibleInContextMenu == null || this.isVisibleInContextMenu();

        /// <summary>
        /// With a null command, handlers are dropped, and CanExecute stays false.
        /// </summary>
        public override event EventHandler CanExecuteChanged
        {
            add
            {
                if (this.command != null)
                    this.command.CanExecuteChanged += value;
            }
            remove
            {
                if (this.command != null)
                    this.command.CanExecuteChanged -= value;
            }
        }
    }
}
