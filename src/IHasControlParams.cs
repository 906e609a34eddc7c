/*
 * Exposes a ControlParams object through a read-only property.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IHasControlParams
    {
        ControlParams ControlParams { get; }
    }
}
