/*
 * A distinct wrapper type whose three constructors pass the wrapped ICommand, an optional
 * visibility callback and an optional context menu visibility callback unchanged to the base
 * class.
 */
namespace Sage.PL.App.Interfaces.Commands
{
    using System;
    using System.Windows.Input;

    public class DgcSelectedItemsWrapperCommandPlugin<T> : CommandWrapperPlugin<T>
    {
        public DgcSelectedItemsWrapperCommandPlugin(ICommand command) : base(command) { }
        
        public DgcSelectedItemsWrapperCommandPlugin(ICommand command, Func<bool> isVisible) : base(command, isVisible) { }
        
        public DgcSelectedItemsWrapperCommandPlugin(ICommand command, Func<bool> isVisible, Func<bool> isVisibleInContextMenu)
            : base(command, isVisible, isVisibleInContextMenu) { }
    }
}
