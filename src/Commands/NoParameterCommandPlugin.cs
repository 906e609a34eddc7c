/*
 * Command plugin type that passes its execute and can-execute delegates unchanged to the base.
 */
using System;

namespace Sage.PL.App.Interfaces.Commands
{
    public class NoParameterCommandPlugin<T> : BaseCommandPlugin<T>
    {
        public NoParameterCommandPlugin(Action<object> execute, Func<object, bool> canExecute) 
            : base(execute, canExecute)
        {
        }
    }
}
