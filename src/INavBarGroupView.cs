/*
 * Two view contracts, each naming the navigation bar group it belongs to.
 */
namespace Sage.PL.App.Interfaces
{    
    public interface INavBarGroupView
    {
        string GroupName { get; }
    }

    public interface INavBarItemView
    {
        string GroupName { get; }
    }
}
