/*
 * Two short-based change enums: company state from Undef 0 to Closed 4, and toggle button stages
 * starting at 1.
 */
namespace Sage.PL.App.Interfaces.Events
{
    public enum CompanyStateChange : short
    {
        Undef = 0,
        Opening = 1,
        Opened = 2,
        Closing = 3,
        Closed = 4
    }

    public enum ToggleButtonStateChange : short
    {
        Initial = 1,
        Changed = 2,
        Cleanup = 3
    }
}
