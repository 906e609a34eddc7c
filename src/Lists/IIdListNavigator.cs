/*
 * Declares id-based navigation over a refreshable list; every move returns a nullable id.
 */
namespace Sage.PL.App.Interfaces.Lists
{
    public interface IIdListNavigator : IListRefresh
    {
        int? CurrentItemId { get; }
        int? MoveFirst();
        int? MoveNext();
        int? MovePrevious();
        int? MoveLast();
        int? Move(int id);
    }
}
