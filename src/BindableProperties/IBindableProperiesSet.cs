/*
 * Bindable list state: a nullable current item id, the selection count, the filter text and the
 * input bindings.
 */
using System.Windows.Input;

namespace Sage.PL.App.Interfaces.BindableProperties
{
    public interface IBindableProperiesSet
    {
        int? CurrentItemId { get; }
        int SelectedItemsCount { get; }
        string FilterString { get; set; }

        InputBindingCollection InputBindings { get; }
    }
}
