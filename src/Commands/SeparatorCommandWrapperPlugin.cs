/*
 * Separator wrapper: the parameterless constructor passes a null command to the base, while a
 * second constructor accepts a real command.
 */
namespace Sage.PL.App.Interfaces.Commands
{
    using System.Windows.Input;

    public class SeparatorCommandWrapperPlugin<T> : CommandWrapperPlugin<T>
    {
        /// <summary>
        /// A separator wraps no command.
        /// </summary>
        public SeparatorCommandWrapperPlugin() : base(null) { }
        public SeparatorCommandWrapperPlugin(ICommand command) : base(command) { }
    }
}
