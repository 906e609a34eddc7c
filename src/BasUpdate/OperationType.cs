/*
 * Row change kinds numbered 2 to 4, plus Reload as -1.
 */
namespace Sage.PL.App.Interfaces.BasUpdate
{
    public enum OperationType
    {
        Insert = 2,
        Update = 3,
        Delete = 4,
        Reload = -1
    }
}
