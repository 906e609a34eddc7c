using System;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

namespace Sage.PL.App.Interfaces.FilterRules
{
    /// <summary>
    /// Klasa trzymająca wynik filtrowania po filtrze.
    /// </summary>
    /// <typeparam name="TFilterItem">Typ obiektu filtrowania, powiezany z filtrami generycznymi.</typeparam>
    public partial class FilterRuleResult<TFilterItem> : FilterRuleResult where TFilterItem : class
    {
        /// <summary>
        /// Wynik wykonania filtrowania (filtrowane dane).
        /// </summary>
        public new IEnumerable<TFilterItem> Result => (IEnumerable<TFilterItem>)base.Result;

        /// <summary>
        /// Domyślny konstruktor.
        /// </summary>
        /// <param name="wasApplied">Flaga informująca, czy przekazany filtr/filtry został zastosowany do danych.</param>
        /// <param name="result">Wynik wykonania filtrowania (filtrowane dane).</param>
        protected internal FilterRuleResult(bool wasApplied, IEnumerable<TFilterItem> result) : base(wasApplied, result ?? new List<TFilterItem>(0).AsReadOnly()) { }
    }

    /// <summary>
    /// Klasa trzymająca wynik filtrowania po filtrze.
    /// </summary>
    public class FilterRuleResult
    {
        /// <summary>
        /// Domyślny konstruktor.
        /// </summary>
        /// <param name="wasApplied">Flaga informująca, czy przekazany filtr/filtry został zastosowany do danych.</param>
        /// <param name="result">Wynik wykonania filtrowania (filtrowane dane).</param>
        protected internal FilterRuleResult(bool wasApplied, IEnumerable result)
        {
            // A null result becomes an empty read-only list, so Result is never null; a NotApplied
            // result can be enumerated safely.
            Result = result ?? new List<object>(0).AsReadOnly();
            WasApplied = wasApplied;
        }

        /// <summary>
        /// Flaga informująca, czy przekazany filtr/filtry został zastosowany do danych.
        /// </summary>
        public bool WasApplied { get; }

        /// <summary>
        /// Wynik wykonania filtrowania (filtrowane dane).
        /// </summary>
        public IEnumerable Result { get; }

        /// <summary>
        /// Rzutuje bieżącą klasę do innej klasy, posiadającej te same właściwości, ale przechowujące określony typ filtrowanych obiektów.
        /// </summary>
        /// <typeparam name="TFilterItem">Typ obiektu filtrowania, powiezany z filtrami generycznymi docelowej klasy.</typeparam>
        /// <returns>Bieżący obiekt, jeśli jest już typu docelowego, w przeciwnym razie nowy obiekt klasy docelowej.</returns>
        public FilterRuleResult<TFilterItem> As<TFilterItem>() where TFilterItem : class
        {
            // If the runtime type differs, a new typed result is built, which relies on a
            // FilterRuleResult<T>(FilterRuleResult) constructor in the other part of the partial
            // class.
            return this is FilterRuleResult<TFilterItem> typed ? typed : new FilterRuleResult<TFilterItem>(this);
        }

        private static readonly MethodInfo AppliedMethodInfo;
        private static readonly MethodInfo NotAppliedMethodInfo;
        private static readonly MethodInfo CastItemsToTypeMethodInfo;

        /// <summary>
        /// Generic method definitions are captured once through delegates, so the Type-based
        /// factories can close them at runtime with no name strings to keep in sync.
        /// </summary>
        static FilterRuleResult()
        {
            AppliedMethodInfo = new Func<IEnumerable<object>, FilterRuleResult<object>>(Applied<object>).Method.GetGenericMethodDefinition();
            NotAppliedMethodInfo = new Func<FilterRuleResult<object>>(NotApplied<object>).Method.GetGenericMethodDefinition();
            CastItemsToTypeMethodInfo = new Func<IEnumerable, IEnumerable<object>>(CastItemsToType<object>).Method.GetGenericMethodDefinition();
        }

        /// <summary>
        /// Generyczna metoda tworząca obiekt, informujący o powodzeniu zastosowania reguły.
        /// </summary>
        /// <param name="result">Wynik filtrowania.</param>
        /// <returns>Utworzony obiekt FilterRuleResult</returns>
        public static FilterRuleResult Applied(IEnumerable result) => new FilterRuleResult(true, result);

        /// <summary>
        /// Specjalizowana metoda tworząca obiekt, informujący o powodzeniu zastosowania reguły.
        /// </summary>
        /// <param name="filterItemType">Typ obiektu filtrowania, z którym jest powiązany wynik filtrowania.</param>
        /// <param name="result">Wynik filtrowania.</param>
        /// <returns>Utworzony obiekt FilterRuleResult</returns>
        /// <exception cref="ArgumentNullException">Gdy <paramref name="filterItemType"/> jest null.</exception>
        public static FilterRuleResult Applied(Type filterItemType, IEnumerable result)
        {
            if (filterItemType == null)
                throw new ArgumentNullException(nameof(filterItemType));

            // Items are cast to the runtime type first; a collection already typed that way is
            // passed through unchanged, and a mismatched item throws InvalidCastException, wrapped
            // in TargetInvocationException.
            var collectionToCast = CastItemsToTypeMethodInfo.MakeGenericMethod(filterItemType).Invoke(null, new[] { result });

            return (FilterRuleResult)AppliedMethodInfo.MakeGenericMethod(filterItemType).Invoke(null, new[] { collectionToCast });
        }

        /// <summary>
        /// Generyczna metoda tworząca obiekt, informujący o powodzeniu zastosowania reguły.
        /// </summary>
        /// <typeparam name="TFilterItem">Typ obiektu filtrowania, powiezany z filtrami generycznymi obiektu wynikowego.</typeparam>
        /// <param name="result">Wynik filtrowania.</param>
        /// <returns>Utworzony obiekt FilterRuleResult&lt;<typeparamref name="TFilterItem"/>&gt;</returns>
        public static FilterRuleResult<TFilterItem> Applied<TFilterItem>(IEnumerable<TFilterItem> result) where TFilterItem : class
            => new FilterRuleResult<TFilterItem>(true, result);

        /// <summary>
        /// Generyczna metoda tworząca obiekt, informujący o niepowodzeniu zastosowania reguły.
        /// </summary>
        /// <returns>Utworzony obiekt FilterRuleResult</returns>
        public static FilterRuleResult NotApplied() => new FilterRuleResult(false, null);

        /// <summary>
        /// Specjalizowana metoda tworząca obiekt, informujący o niepowodzeniu zastosowania reguły.
        /// </summary>
        /// <param name="filterItemType">Typ obiektu filtrowania, z którym jest powiązany wynik filtrowania.</param>
        /// <returns>Utworzony obiekt FilterRuleResult</returns>
        public static FilterRuleResult NotApplied(Type filterItemType)
        {
            if (filterItemType == null)
                throw new ArgumentNullException(nameof(filterItemType));

            // Gives a typed empty result for a type known only at runtime. A value type breaks the
            // class constraint, so MakeGenericMethod throws ArgumentException.
            return (FilterRuleResult)NotAppliedMethodInfo.MakeGenericMethod(filterItemType).Invoke(null, null);
        }

        /// <summary>
        /// Generyczna metoda tworząca obiekt, informujący o niepowodzeniu zastosowania reguły.
        /// </summary>
        /// <typeparam name="TFilterItem">Typ obiektu filtrowania, powiezany z filtrami generycznymi obiektu wynikowego.</typeparam>
        /// <returns>Utworzony obiekt FilterRuleResult&lt;<typeparamref name="TFilterItem"/>&gt;</returns>
        public static FilterRuleResult<TFilterItem> NotApplied<TFilterItem>() where TFilterItem : class
            => new FilterRuleResult<TFilterItem>(false, null);

        /// <summary>
        /// Non-generic input is copied into a read-only list at once, so the cast runs now and not
        /// when the result is enumerated. Null stays null.
        /// </summary>
        protected static IEnumerable<TItemType> CastItemsToType<TItemType>(IEnumerable enumerable) => enumerable is IEnumerable<TItemType> generic
            ? generic
            : (enumerable == null ? null : enumerable.Cast<TItemType>().ToList().AsReadOnly());
    }
}
