/*
 * Wraps an existing ICommand and passes it unchanged to the base.
 */
namespace Sage.PL.App.Interfaces.Commands
{
    using System.Windows.Input;

    public class NoParameterCommandWrapperPlugin<T> : CommandWrapperPlugin<T>
    {
        public NoParameterCommandWrapperPlugin(ICommand command) : base(command) { }
    }
}
