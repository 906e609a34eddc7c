/*
 * Severity of a status: success, warning or error.
 */
namespace Sage.PL.App.Interfaces.Enums
{
    public enum StatusCategory
    {
        Success,
        Warning,
        Error
    }
}
