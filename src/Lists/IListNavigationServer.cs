/*
 * Declares the server that navigation clients register with; position changes take an id, a move
 * direction and the requesting client.
 */
using Sage.PL.App.Interfaces.Enums;

namespace Sage.PL.App.Interfaces.Lists
{
    public interface IListNavigationServer
    {
        void RegisterListNavigationClient(IListNavigationClient client);
        void UnregisterListNavigationClient(IListNavigationClient client);
        int ChangePosition(int id, ListViewMove move, IListNavigationClient client);
        CardIndexPosition CurrentPositionType(int id);
    }
}
