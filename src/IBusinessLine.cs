/*
 * Supplies one read-only Line string for a business line.
 */
namespace Sage.PL.App.Interfaces
{
    public interface IBusinessLine
    {
        string Line { get; }
    }
}
