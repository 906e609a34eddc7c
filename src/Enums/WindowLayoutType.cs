/*
 * Window layout presets with explicit numeric values that do not follow declaration order; for
 * example, StandardNoResize is 10 and SimpleNoResize is 2, so integers map to members by value
 * only.
 */
namespace Sage.PL.App.Interfaces.Enums
{
    public enum WindowLayoutType
    {
        Simple = 0,
        Standard = 1,
        StandardNoResize = 10,
        SimpleNoResize = 2,

        SimpleNoResizeDontShowInTaskbar = 11,
        SimpleNoResizeShowInTaskbar = 8,

        SimpleNoBorder = 3,
        SimpleNoBorderDraggable = 4,
        SimpleNoBorderDraggableShowInTaskbar = 9,

        SimpleStyles = 5,
        StandardStyles = 6,
        SimpleNoResizeStyles = 7
    }
}
