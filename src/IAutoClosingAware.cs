/*
 * Combines three closing contracts with a settable AutoCloseLock flag.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IAutoClosingAware : IClosingAware, IAskBeforeClose, IClosingFrame
    {
        bool AutoCloseLock { get; set; }
    }
}
