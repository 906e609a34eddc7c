/*
 * Where a card index sits; Unknown is 0, the default.
 */
namespace Sage.PL.App.Interfaces.Enums
{
    public enum CardIndexPosition
    {
        Unknown,
        Hidden,
        First,
        Last,
        Inner,
        Outer
    }
}
