/*
 * A single notification method, ClosingFrame, with no arguments and no result.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IClosingFrame
    {
        void ClosingFrame();
    }
}
