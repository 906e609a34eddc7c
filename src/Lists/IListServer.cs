using Sage.PL.App.Interfaces.Enums;

namespace Sage.PL.App.Interfaces.Lists
{
    /// <summary>
    /// List that answers navigation requests from an opened record view through its proxy.
    /// </summary>
    public interface IListServer
    {
        /// <summary>
        /// Metoda wywoływania przy nawigacji po liście/pozycjach
        /// </summary>
        /// <returns>zwraca Id pozycji</returns>
        int ChangePosition(int id, ListViewMove move);
        CardIndexPosition CurrentPositionType(int id);
        /// <summary>
        /// Set so the list can reach the view it opened.
        /// </summary>
        IListServerProxy ListServerProxy { get; set; }
    }
}
