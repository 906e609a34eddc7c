/*
 * Answers through CanClose whether the implementer can close now.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IAskBeforeClose
    {
        bool CanClose();
    }
}
