/*
 * A distinct wrapper type with the usual three constructors. Each hands its ICommand and optional
 * visibility callbacks straight to the base, so only the type itself sets it apart.
 */
namespace Sage.PL.App.Interfaces.Commands
{
    using System;
    using System.Windows.Input;

    public class DgcCurrentItemIdCommandWrapperPlugin<T> : CommandWrapperPlugin<T>
    {
        public DgcCurrentItemIdCommandWrapperPlugin(ICommand command) : base(command) { }
        public DgcCurrentItemIdCommandWrapperPlugin(ICommand command, Func<bool> isVisible) : base(command, isVisible) { }
        public DgcCurrentItemIdCommandWrapperPlugin(ICommand command, Func<bool> isVisible, Func<bool> isVisibleInContextMenu) : base(command, isVisible, isVisibleInContextMenu) { }
    }
}
