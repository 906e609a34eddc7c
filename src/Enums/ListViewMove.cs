/*
 * Moves within a list view: to the first, previous, next or last item.
 */
namespace Sage.PL.App.Interfaces.Enums
{
    public enum ListViewMove
    {
        First,
        Previous,
        Next,
        Last
    }
}
