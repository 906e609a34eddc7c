namespace Sage.PL.App.Interfaces.FilterRules
{
    public partial class FilterRuleResult<TFilterItem>
    {
        /// <summary>
        /// Konstruktor kopiujący wynik nietypowany, używany przez FilterRuleResult.As.
        /// </summary>
        /// <param name="result">Wynik, którego elementy są rzutowane na <typeparamref name="TFilterItem"/>.</param>
        protected internal FilterRuleResult(FilterRuleResult result) : this(result.WasApplied, CastItemsToType<TFilterItem>(result.Result)) { }
    }
}
