using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Sage.PL.App.Interfaces.FilterRules
{
    /// <summary>
    /// Klasa reprezentująca dane dotyczące akutalnie stosowanego filtra (lub też grupy filtrów, dla przykładu filtrów z przedziałem dat - od i do).
    /// </summary>
    /// <typeparam name="TFilterItem">Typ specyficzny dla danego filtra (każdy filtr służący do filtrowania danym typem tej samej właściwości/kolumny/pola korzysta z własnego typu TFilterItem)</typeparam>
    /// <typeparam name="TFilterValue">Typ wartości odpowiadającej danemu filtrowi</typeparam>
    public class AppliableFilterData<TFilterItem, TFilterValue> : IAppliableFilterData where TFilterItem : class
    {
        public AppliableFilterData(IEnumerable<TFilterItem> originalFilters, TFilterItem source, TFilterValue lastValue)
        {
            // Both arguments are required; the filters are copied into a read-only list, so later
            // changes to the caller's sequence are not seen.
            Source = source ?? throw new ArgumentNullException(nameof(source));
            OriginalFilters = originalFilters?.ToList().AsReadOnly() ?? throw new ArgumentNullException(nameof(originalFilters));
            LastValue = lastValue;
        }

        /// <summary>
        /// The non-generic interface exposes the same values as objects for callers that do not
        /// know the type arguments.
        /// </summary>
        System.Collections.IEnumerable IAppliableFilterData.OriginalFilters => OriginalFilters;

        object IAppliableFilterData.Source => Source;

        object IAppliableFilterData.LastValue => LastValue;

        /// <summary>
        /// Oryginalne (przekazane przez wywołującego) filtry, które zostały zastosowane w regule.
        /// </summary>
        public IReadOnlyCollection<TFilterItem> OriginalFilters { get; }

        /// <summary>
        /// Źródło, do którego została zastosowana reguła.
        /// </summary>
        public TFilterItem Source { get; }

        /// <summary>
        /// Ostatnia wartość filtra/filtrów, dla których zastosowano regułę.
        /// </summary>
        public TFilterValue LastValue { get; }
    }
}
