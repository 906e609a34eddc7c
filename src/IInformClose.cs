/*
 * Asks through a single CanClose call whether closing may go ahead.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IInformClose { bool CanClose(); }
}
