/*
 * Wraps an existing ICommand; only the single-command constructor exists, so no visibility
 * callbacks can be given.
 */
namespace Sage.PL.App.Interfaces.Commands
{
    using System.Windows.Input;

    using Sage.PL.App.Interfaces.BindableProperties;

    public class FilterStringCommandWrapperPlugin<T> : CommandWrapperPlugin<T>
    {
        public FilterStringCommandWrapperPlugin(ICommand command) : base(command) { }
    }
}
