namespace Sage.PL.App.Interfaces.Commands
{
    using System.Windows.Input;

    public class SeparatorCommandWrapperPlugin<T> : CommandWrapperPlugin<T>
    {
        /// <summary>
        /// The cast selects the ICommand base constructor, which is otherwise ambiguous with a null
        /// argument; a separator wraps no command.
        /// </summary>
        public SeparatorCommandWrapperPlugin() : base((ICommand)null) { }
        public SeparatorCommandWrapperPlugin(ICommand command) : base(command) { }
    }
}
