/*
 * Exposes a settable DataContext object, as WPF elements do.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IDataContextHolder
    {
        object DataContext { get; set; }
    }
}
