/*
 * Declares the client side of list navigation, with a settable reference to its server.
 */
namespace Sage.PL.App.Interfaces.Lists
{
    public interface IListNavigationClient
    {
        IListNavigationServer ListNavigationServer { get; set; }

        void ResetNavigationButtons();

        void MoveCardIndexPositionCompleted(int id);
    }
}
