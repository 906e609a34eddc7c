/*
 * Wraps an existing ICommand. The constructors pass the command and, optionally, a general
 * visibility callback and a context menu visibility callback to the base, which does all the work.
 */
namespace Sage.PL.App.Interfaces.Commands
{
    using System;
    using System.Windows.Input;

    public class DgcCommandWrapperPlugin<T> : CommandWrapperPlugin<T>
    {
        public DgcCommandWrapperPlugin(ICommand command) : base(command) { }
        public DgcCommandWrapperPlugin(ICommand command, Func<bool> isVisible) : base(command, isVisible) { }
        public DgcCommandWrapperPlugin(ICommand command, Func<bool> isVisible, Func<bool> isVisibleInContextMenu) : base(command, isVisible, isVisibleInContextMenu) { }
    }
}
