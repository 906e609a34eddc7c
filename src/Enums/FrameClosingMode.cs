/*
 * How a frame responds to closing: bury, minimize, close or ignore.
 */
namespace Sage.PL.App.Interfaces.Enums
{
    public enum FrameClosingMode
    {
        Bury,
        Minimize,
        Close,
        Ignore
    }
}
