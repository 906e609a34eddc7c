/*
 * How much is selected: nothing, the current item, a subset, or all.
 */
namespace Sage.PL.App.Interfaces.Enums
{
    public enum SelectionStatus
    {
        None,
        Current,
        Subset,
        All
    }
}
