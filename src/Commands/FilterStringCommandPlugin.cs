/*
 * Command plugin type that passes its execute and can-execute delegates unchanged to the base.
 */
using System;

namespace Sage.PL.App.Interfaces.Commands
{ 
    public class FilterStringCommandPlugin<T> : BaseCommandPlugin<T>
    {
        public FilterStringCommandPlugin(Action<object> execute, Func<object, bool> canExecute) : base(execute, canExecute) { }
    }
}
