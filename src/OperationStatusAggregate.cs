/*
 * Collects operation statuses in arrival order and keeps running warning and error counts as each
 * one is added.
 */
using System;
using System.Collections.Generic;
using Sage.PL.App.Interfaces.Enums;
using Sage.PL.App.Interfaces.Operations;

namespace Sage.PL.App.Interfaces
{
    public class OperationStatusAggregate : IOperationStatusAggregate
    {
        /// <summary>
        /// Exposes the live internal list, so it also reflects statuses added later.
        /// </summary>
        public IReadOnlyList<IOperationStatus> Status => list_;

        public Int32 Count => list_.Count;

        public Int32 Errors { get; private set; }

        public Int32 Warnings { get; private set; }

        public void Add(IOperationStatus status)
        {
            // Null statuses are ignored entirely; success and any unlisted category are stored but
            // counted in neither total.
            if (null != status)
            {
                list_.Add(status);

                switch (status.Category)
                {
                    case StatusCategory.Success:
                        break;
                    case StatusCategory.Warning:
                        ++Warnings;
                        break;
                    case StatusCategory.Error:
                        ++Errors;
                        break;
                }
            }
        }

        List<IOperationStatus> list_ = new List<IOperationStatus>();
    }
}
