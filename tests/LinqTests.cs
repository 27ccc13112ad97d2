/*
 * Checks PredicateBuilder, which turns BaseFilters, BaseFields or a LINQ.Filter into an expression
 * over a typed item. Each test compiles the expression and applies it to the three fixed Items.
 * Conditions combine with AndAlso or OrElse, and property names may follow a dotted path. A filter
 * given as raw SQL text is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class LinqTests
    {
        public class Item
        {
            public string Code { get; set; }
            public int Qty { get; set; }
            public Item Parent { get; set; }
        }

        /// <summary>
        /// Codes and quantities are chosen so that each filter keeps a different subset; only AY3
        /// has a Parent.
        /// </summary>
        private static readonly List<Item> Items = new List<Item>
        {
            new Item { Code = "AX1", Qty = 5 },
            new Item { Code = "BX2", Qty = 15 },
            new Item { Code = "AY3", Qty = 25, Parent = new Item { Code = "P" } },
        };

        [Fact]
        public void TurnsFiltersIntoPredicate()
        {
            var filters = new BaseFilters();
            // Qty from 10 to 30 keeps BX2 (15) and AY3 (25); the LikeSQL test on X then drops AY3,
            // which has no X, leaving BX2.
            filters.Add("I", "Qty", 10, 30);
            filters.Add("I", "Code", Filters.enuTILTER_TYPES.LikeSQL, "X");
            var pred = LINQ.PredicateBuilder.GetExpression<Item>(filters).Compile();
            Assert.Equal(new[] { "BX2" }, Items.Where(pred).Select(i => i.Code));

            var open = new BaseFilters();
            // A null upper bound leaves the range open, so Qty of at least 20 keeps only AY3 (25).
            open.Add("I", "Qty", 20, null);
            Assert.Equal(new[] { "AY3" }, Items.Where(LINQ.PredicateBuilder.GetExpression<Item>(open).Compile()).Select(i => i.Code));

            // BaseFields yields an equality test, Code equal to AX1.
            var byFields = LINQ.PredicateBuilder.GetExpression<Item>(new BaseFields("Code", "AX1")).Compile();
            Assert.Equal(5, Items.Single(byFields).Qty);
        }

        [Fact]
        public void ReusesFilterWithManyItems()
        {
            var f = new LINQ.Filter(LINQ.Filter.Op.OrElse);
            f.FilterItems.Add(new LINQ.FilterItem { PropertyName = "Code", Operation = LINQ.FilterItem.Op.StartsWith, Value = "B" });
            f.FilterItems.Add(new LINQ.FilterItem { PropertyName = "Qty", Operation = LINQ.FilterItem.Op.LessThan, Value = 6 });
            f.FilterItems.Add(new LINQ.FilterItem { PropertyName = "Code", Operation = LINQ.FilterItem.Op.EndsWith, Value = "3" });
            // Under OrElse, StartsWith B matches BX2, Qty below 6 matches AX1 (5) and EndsWith 3
            // matches AY3, so all three pass.
            Assert.Equal(3, Items.Count(LINQ.PredicateBuilder.GetExpression<Item>(f).Compile()));
            // Building the expression leaves the filter's items unchanged, so the same filter can
            // be built again.
            Assert.Equal(3, f.FilterItems.Count);
            Assert.NotNull(LINQ.PredicateBuilder.GetExpression<Item>(f));
            // A filter with no items yields null rather than an always-true predicate.
            Assert.Null(LINQ.PredicateBuilder.GetExpression<Item>(new LINQ.Filter(LINQ.Filter.Op.AndAlso)));
        }

        [Fact]
        public void WalksNavigationPathAndRefusesSqlFilters()
        {
            var f = new LINQ.Filter(LINQ.Filter.Op.AndAlso);
            // Parent.Code is read through the Parent property; items without a parent are removed
            // first so the path has an object to read.
            f.FilterItems.Add(new LINQ.FilterItem { PropertyName = "Parent.Code", Operation = LINQ.FilterItem.Op.Equals, Value = "P" });
            Assert.Equal("AY3", Items.Where(i => i.Parent != null).Single(LINQ.PredicateBuilder.GetExpression<Item>(f).Compile()).Code);

            var bad = new BaseFilters();
            bad.Add("I", "Qty = 1");
            // A filter given as a single SQL condition string has no LINQ form and is rejected.
            Assert.Throws<InvalidOperationException>(() => LINQ.PredicateBuilder.GetExpression<Item>(bad));
        }
    }
}
