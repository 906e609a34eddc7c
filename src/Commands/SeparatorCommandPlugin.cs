/*
 * Command plugin type that passes its execute and can-execute delegates unchanged to the base
 * class.
 */
using System;

namespace Sage.PL.App.Interfaces.Commands
{
    public class SeparatorCommandPlugin<T> : BaseCommandPlugin<T>
    {
        public SeparatorCommandPlugin(Action<object> execute, Func<object, bool> canExecute) 
            : base(execute, canExecute)
        {
        }
    }
}
