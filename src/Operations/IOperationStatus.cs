/*
 * Describes one operation outcome: numeric code, category, message and an untyped context object.
 */
using Sage.PL.App.Interfaces.Enums;

namespace Sage.PL.App.Interfaces.Operations
{
    public interface IOperationStatus
    {
        int Code { get; }
        StatusCategory Category { get; }
        string Message { get; }
        object Context { get; }
    }
}
