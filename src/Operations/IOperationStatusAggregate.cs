/*
 * Collects operation statuses through Add and exposes them read-only with total, error and warning
 * counts.
 */
using System.Collections.Generic;

namespace Sage.PL.App.Interfaces.Operations
{
    public interface IOperationStatusAggregate
    {
        void Add(IOperationStatus status);
        IReadOnlyList<IOperationStatus> Status { get; }
        int Count { get; }
        int Errors { get; }
        int Warnings { get; }
    }
}
