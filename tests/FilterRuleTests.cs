/*
 * Checks the FilterRuleResult factories and conversions, and AppliableFilterData construction.
 * Untyped results become typed through As<T>, and NotApplied results carry an empty list. The
 * type-driven factories reject value types, null types and mismatched elements, and filter data
 * copies its list and rejects nulls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Sage.PL.App.Interfaces.FilterRules;
using Xunit;

namespace Sage.PL.App.Interfaces.Tests
{
    public class FilterRuleTests
    {
        [Fact]
        public void As_TypesAnUntypedResult_AndKeepsATypedOne()
        {
            var untyped = FilterRuleResult.Applied(new ArrayList { "a", "b" });

            // As<string> turns the untyped ArrayList into a typed result and keeps WasApplied.
            // Calling As again on a typed result returns the same instance, and an untyped
            // NotApplied becomes an empty typed result.
            var typed = untyped.As<string>();

            Assert.True(typed.WasApplied);
            Assert.Equal(new[] { "a", "b" }, typed.Result);
            Assert.Same(typed, typed.As<string>());
            Assert.Empty(FilterRuleResult.NotApplied().As<string>().Result);
        }

        [Fact]
        public void NotApplied_HasAnEmptyResult()
        {
            Assert.Empty(FilterRuleResult.NotApplied<string>().Result);
            Assert.Empty(((FilterRuleResult<Uri>)FilterRuleResult.NotApplied(typeof(Uri))).Result);
            Assert.Empty(FilterRuleResult.NotApplied().Result);
            Assert.False(FilterRuleResult.NotApplied<string>().WasApplied);
        }

        [Fact]
        public void AppliedWithAType_IsTyped_AndRefusesMismatchesAndValueTypes()
        {
            var typed = Assert.IsType<FilterRuleResult<string>>(FilterRuleResult.Applied(typeof(string), new ArrayList { "a" }));
            Assert.Equal(new[] { "a" }, typed.Result);

            // A non-string element makes the typed construction fail inside a reflective call, so
            // the InvalidCastException arrives wrapped in a TargetInvocationException.
            var mismatch = Assert.Throws<TargetInvocationException>(() => FilterRuleResult.Applied(typeof(string), new ArrayList { "a", 1 }));
            Assert.IsType<InvalidCastException>(mismatch.InnerException);
            // Both factories refuse a value type with ArgumentException.
            Assert.Throws<ArgumentException>(() => FilterRuleResult.NotApplied(typeof(int)));
            Assert.Throws<ArgumentException>(() => FilterRuleResult.Applied(typeof(int), new ArrayList { 1 }));
            Assert.Throws<ArgumentNullException>(() => FilterRuleResult.Applied(null, new ArrayList()));
        }

        [Fact]
        public void AppliableFilterData_RefusesNulls_AndCopiesTheFilters()
        {
            var filters = new List<string> { "from", "to" };
            var data = new AppliableFilterData<string, int>(filters, "from", 5);
            filters.Add("later");

            // The later "later" item does not appear in OriginalFilters, so the constructor keeps
            // its own copy. The interface view shows the same copy.
            Assert.Equal(new[] { "from", "to" }, data.OriginalFilters);
            Assert.Equal(new[] { "from", "to" }, ((IAppliableFilterData)data).OriginalFilters);
            Assert.Throws<ArgumentNullException>(() => new AppliableFilterData<string, int>(null, "from", 5));
            Assert.Throws<ArgumentNullException>(() => new AppliableFilterData<string, int>(filters, null, 5));
        }
    }
}
