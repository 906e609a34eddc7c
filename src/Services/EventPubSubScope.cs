/*
 * Lists publish/subscribe scopes with explicit integer values zero through three.
 */
namespace Sage.PL.App.Interfaces.Services
{
    public enum EventPubSubScope : int
    {
        Inner = 0,
        Owner = 1,
        Outer = 2,
        Undef = 3
    }
}
