/*
 * Card index control that exposes its grid through a read-only property.
 */
namespace Sage.PL.App.Interfaces.Lists
{
    public interface ICardIndexControl
    {
        ICardIndexGrid Grid { get; }
    }
}
