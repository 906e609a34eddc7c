/*
 * Filter data exposing its original filters, its source object and its last value.
 */
using System.Collections;

namespace Sage.PL.App.Interfaces.FilterRules
{
    public interface IAppliableFilterData
    {
        IEnumerable OriginalFilters { get; }
        object Source { get; }
        object LastValue { get; }
    }
}
