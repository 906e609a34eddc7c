/*
 * Command plugin type that passes its execute and can-execute delegates straight to the base.
 */
using System;

namespace Sage.PL.App.Interfaces.Commands
{
    public class DgcCommandPlugin<T> : BaseCommandPlugin<T>
    {
        public DgcCommandPlugin(Action<object> execute, Func<object, bool> canExecute)
            : base(execute, canExecute) {}
    }
}
