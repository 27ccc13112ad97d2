/*
 * Turns loose filter descriptions into LINQ expression trees. A Filter holds FilterItem entries,
 * each a property path, an operation and a value, all joined by one operator. Its
 * BuildFromBaseFields overloads turn BaseFields into equality tests and BaseFilters into equality,
 * range and contains tests, always joined with AndAlso. PredicateBuilder reads a Filter and emits
 * an Expression<Func<T, bool>> in which the parameter t is walked along each dotted property path
 * and compared with the item's value. PredicateBuilder's BaseFields and BaseFilters overloads
 * build the Filter first.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace SOLRITO.Utils
{
    public class LINQ
    {
        public LINQ()
        { }

        [Serializable]
        public class Filter : ICloneable
        {
            #region Enumerations

            /// <summary>
            /// Sets how a filter's items combine: AndAlso needs every item to hold, OrElse needs
            /// any one.
            /// </summary>
            public enum Op
            {
                AndAlso,
                OrElse
            } 

            #endregion

            #region Properties

            /// <summary>
            /// The private constructor can store a caller's list, or null, here; the getter below
            /// replaces a null with an empty list on first read.
            /// </summary>
            private List<FilterItem> mFilterItems = new List<FilterItem>();

            public List<FilterItem> FilterItems
            {
                get
                {
                    if (this.mFilterItems == null)
                        mFilterItems = new List<FilterItem>();
                    return this.mFilterItems;
                }
            }

            /// <summary>
            /// Only the constructors set this, so a filter's operator cannot change after it is
            /// created.
            /// </summary>
            private Op mOperator;
            public Op Operator
            {
                get { return this.mOperator; }
            }

            #endregion

            #region Constructor

            /// <summary>
            /// Keeps the given list itself, not a copy, so later edits by the caller show up in the
            /// filter. Build reaches this constructor.
            /// </summary>
            private Filter(List<FilterItem> pFilter, Op pOperator)
            {
                mFilterItems = pFilter;
                mOperator = pOperator;
            }

            public Filter(Op pOperator)
            {
                this.mFilterItems = new List<FilterItem>();
                this.mOperator = pOperator;
            }

            /// <summary>
            /// A shallow copy: the clone shares its FilterItems list with the original, so
            /// editing one affects the other.
            /// </summary>
            public Object Clone()
            {
                return this.MemberwiseClone();
            }

            #endregion

            #region Methods

            /// <summary>
            /// Builds a filter instance from the given filter items, combined with the given operator
            /// </summary>
            public static Filter Build(List<FilterItem> pFilterItems, Op pOperation)
            {
                return new Filter(pFilterItems, pOperation);
            }

            /// <summary>
            /// Turns each BaseField into one Equals item on its Name and Value, and ANDs the items;
            /// for example, fields Status=1 and Type=A give t.Status == 1 &amp;&amp; t.Type == "A".
            /// A null collection throws at once, and any failure during conversion is rethrown as
            /// InvalidOperationException with the original as its inner exception.
            /// </summary>
            public static Filter BuildFromBaseFields(BaseFields Filters)
            {
                if (Filters == null) { throw new InvalidOperationException("Filter not supplied"); }

                try
                {
                    Filter pFilter = new Filter(Filter.Op.AndAlso);

                    foreach (BaseField sFilter in Filters)
                    {
                        FilterItem fiItem = new FilterItem();

                        fiItem.PropertyName = sFilter.Name;
                        fiItem.Value = sFilter.Value;
                        fiItem.Operation = FilterItem.Op.Equals;
                        pFilter.FilterItems.Add(fiItem);
                    }
                    return pFilter;
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException("Unable to convert input collection of items of type <BaseField> to output collection of items of type <FilterItem>",e);
                }
            }

            /// <summary>
            /// Maps each BaseFilter to zero, one or two items, all ANDed. ExactValue maps to
            /// Equals, MinValue to &gt;=, MaxValue to &lt;=, Interval to both bounds, and LikeSQL
            /// to a Contains test. For example, an Interval on Price with min 10 and max 20 yields
            /// Price &gt;= 10 and Price &lt;= 20; with max null it yields only Price &gt;= 10.
            /// </summary>
            public static Filter BuildFromBaseFields(BaseFilters Filters)
            {
                if (Filters == null) { throw new InvalidOperationException("Filter not supplied"); }

                try
                {
                    Filter pFilter = new Filter(Filter.Op.AndAlso);

                    foreach (Utils.BaseFilter sFilter in Filters)
                    {
                        FilterItem fiItem = new FilterItem();

                        if (sFilter.FilterType == SOLRITO.Utils.Filters.enuTILTER_TYPES.ExactValue)
                        {
                            fiItem = BuildFilterItem(sFilter.ColName, FilterItem.Op.Equals, sFilter.ExactValue);
                            pFilter.FilterItems.Add(fiItem);
                        }
                        // A null bound is open and adds no comparison.
                        if (sFilter.FilterType == SOLRITO.Utils.Filters.enuTILTER_TYPES.MinValue && sFilter.MinValue != null)
                        {
                            fiItem = BuildFilterItem(sFilter.ColName, FilterItem.Op.GreaterThanOrEqual, sFilter.MinValue);
                            pFilter.FilterItems.Add(fiItem);
                        }
                        if (sFilter.FilterType == SOLRITO.Utils.Filters.enuTILTER_TYPES.MaxValue && sFilter.MaxValue != null)
                        {
                            fiItem = BuildFilterItem(sFilter.ColName, FilterItem.Op.LessThanOrEqual, sFilter.MaxValue);
                            pFilter.FilterItems.Add(fiItem);
                        }
                        if (sFilter.FilterType == SOLRITO.Utils.Filters.enuTILTER_TYPES.Interval)
                        {
                            if (sFilter.MinValue != null)
                            {
                                fiItem = BuildFilterItem(sFilter.ColName, FilterItem.Op.GreaterThanOrEqual, sFilter.MinValue);
                                pFilter.FilterItems.Add(fiItem);
                            }
                            if (sFilter.MaxValue != null)
                            {
                                fiItem = BuildFilterItem(sFilter.ColName, FilterItem.Op.LessThanOrEqual, sFilter.MaxValue);
                                pFilter.FilterItems.Add(fiItem);
                            }
                        }
                        // NValues and FilterSQL stop the whole conversion. The catch below wraps
                        // their exception, so callers get an InvalidOperationException with this
                        // message as the inner exception.
                        if (sFilter.FilterType == SOLRITO.Utils.Filters.enuTILTER_TYPES.NValues)
                        {
                            throw new Exception("Filter Type not supported: NValues");
                        }
                        if (sFilter.FilterType == SOLRITO.Utils.Filters.enuTILTER_TYPES.LikeSQL)
                        {
                            // The FilterSQL text is used as a plain substring for string.Contains,
                            // so the member named by ColName must be a string.
                            fiItem = BuildFilterItem(sFilter.ColName, FilterItem.Op.Contains, sFilter.FilterSQL);
                            pFilter.FilterItems.Add(fiItem);
                        }
                        if (sFilter.FilterType == SOLRITO.Utils.Filters.enuTILTER_TYPES.FilterSQL)
                        {
                            throw new Exception("Filter Type not supported: FilterSQL");
                        }
                    }
                    return pFilter;
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException("Unable to convert input collection of items of type <BaseFilter> to output collection of items of type <FilterItem>", e);
                }
            }

            private static FilterItem BuildFilterItem(string strPropertyName, FilterItem.Op eOperation, Object objValue)
            {
                FilterItem pItem = new FilterItem()
                {
                    PropertyName = strPropertyName,
                    Value = objValue,
                    Operation = eOperation
                };
                return pItem;
            }

            private void AddFilterItem(FilterItem pItem)
            {
                FilterItems.Add(pItem);
            } 

            #endregion
        }

        /// <summary>
        /// One comparison. PropertyName may be a dotted path such as Customer.Name, which
        /// PredicateBuilder resolves one step at a time.
        /// </summary>
        [Serializable]
        public class FilterItem
        {
            #region Enumerations

            /// <summary>
            /// The first five operations become binary comparisons. Contains, StartsWith and
            /// EndsWith become calls to the string method of the same name, so they need a string
            /// member and a string value.
            /// </summary>
            public enum Op
            { 
              Equals
              , GreaterThan
              , LessThan
              , GreaterThanOrEqual
              , LessThanOrEqual
              , Contains
              , StartsWith
              , EndsWith
            } 

            #endregion

            #region Properties
            public string PropertyName { get; set; }
            public Op Operation { get; set; }
            /// <summary>
            /// Becomes a constant of its runtime type, which must match the member's type for the
            /// comparison to be built; for example, an int value against a long member makes the
            /// Expression factory throw.
            /// </summary>
            public Object Value { get; set; }
            #endregion
        }

        public class PredicateBuilder
        {
            /// <summary>
            /// Resolved once per process: the single-string-argument overloads, called as instance
            /// methods on the member expression.
            /// </summary>
            private static MethodInfo containsMethod = typeof(string).GetMethod("Contains", new Type[] { typeof(string) });
            private static MethodInfo startsWithMethod = typeof(string).GetMethod("StartsWith", new Type[] { typeof(string) });
            private static MethodInfo endsWithMethod = typeof(string).GetMethod("EndsWith", new Type[] { typeof(string) });


            /// <summary>
            /// Both convenience overloads build a Filter first, so their exceptions come from
            /// BuildFromBaseFields.
            /// </summary>
            public static Expression<Func<T, bool>> GetExpression<T>(BaseFields FilterBaseFields)
            {
                return GetExpression<T>(Filter.BuildFromBaseFields(FilterBaseFields));
            }

            public static Expression<Func<T, bool>> GetExpression<T>(BaseFilters FilterBaseFilters)
            {
                return GetExpression<T>(Filter.BuildFromBaseFields(FilterBaseFilters));
            }


            /// <summary>
            /// Builds t =&gt; cond1 op cond2 op ..., and no items gives null. With three or more
            /// items a copy of the FilterItems list is consumed two at a time. Five
            /// items a..e become ((a op b) op (c op d)) op e. Since one operator is used
            /// throughout, the grouping does not change the result.
            /// </summary>
            public static Expression<Func<T, bool>> GetExpression<T>(LINQ.Filter pFilter)
            {
                // Copies the list because the loop below removes items; the list in pFilter is
                // left unchanged.
                List<FilterItem> filters = new List<FilterItem>(pFilter.FilterItems);

                // With no items the caller gets null, not an always-true lambda.
                if (filters.Count == 0)
                    return null;

                // One shared parameter t is used by every item, so all conditions test the same
                // object.
                ParameterExpression param = Expression.Parameter(typeof(T), "t");
                Expression exp = null;

                if (filters.Count == 1)
                    exp = GetExpression<T>(param, filters[0]);
                else if (filters.Count == 2)
                    exp = GetExpression<T>(param, filters[0], filters[1], pFilter.Operator);
                else
                {
                    // Each pass removes two items, and a single leftover is folded in and removed
                    // at once. So whenever another pass starts, at least two items remain and
                    // filters[1] exists. Three items a, b, c give (a op b) op c; four give (a op
                    // b) op (c op d).
                    while (filters.Count > 0)
                    {
                        FilterItem f1 = filters[0];
                        FilterItem f2 = filters[1];

                        if (exp == null)
                            exp = GetExpression<T>(param, filters[0], filters[1], pFilter.Operator);
                        else
                            if (pFilter.Operator == Filter.Op.AndAlso)
                                exp = Expression.AndAlso(exp, GetExpression<T>(param, filters[0], filters[1], pFilter.Operator));
                            else
                                exp = Expression.OrElse(exp, GetExpression<T>(param, filters[0], filters[1], pFilter.Operator));

                        // FilterItem does not override Equals, so Remove matches by reference and
                        // drops the first occurrence of that exact object.
                        filters.Remove(f1);
                        filters.Remove(f2);

                        if (filters.Count == 1)
                        {
                            if (pFilter.Operator == Filter.Op.AndAlso)
                                exp = Expression.AndAlso(exp, GetExpression<T>(param, filters[0]));
                            else
                                exp = Expression.OrElse(exp, GetExpression<T>(param, filters[0]));
                            filters.RemoveAt(0);
                        }
                    }
                }


                return Expression.Lambda<Func<T, bool>>(exp, param);
            }

            /// <summary>
            /// Builds one condition. The dotted path is walked with PropertyOrField, so
            /// 'Order.Customer.Name' becomes t.Order.Customer.Name, and the result is then compared
            /// with the item's value.
            /// </summary>
            private static Expression GetExpression<T>(ParameterExpression pParam, FilterItem pFilterItem)
            {

                List<string> NavigationPropertyNames = Strs.Split2List(pFilterItem.PropertyName, ".");
                MemberExpression xValueExp = null;
                foreach (string propertyName in NavigationPropertyNames)
                {
                    if (xValueExp == null)
                    {
                        xValueExp = Expression.PropertyOrField(pParam, propertyName);
                    }
                    else
                    {
                        xValueExp = Expression.PropertyOrField(xValueExp, propertyName);
                    }
                }
                ConstantExpression xConstExp = Expression.Constant(pFilterItem.Value);

                switch (pFilterItem.Operation)
                {
                    case FilterItem.Op.Equals:
                        return Expression.Equal(xValueExp, xConstExp);
                    case FilterItem.Op.GreaterThan:
                        return Expression.GreaterThan(xValueExp, xConstExp);
                    case FilterItem.Op.GreaterThanOrEqual:
                        return Expression.GreaterThanOrEqual(xValueExp, xConstExp);
                    case FilterItem.Op.LessThan:
                        return Expression.LessThan(xValueExp, xConstExp);
                    case FilterItem.Op.LessThanOrEqual:
                        return Expression.LessThanOrEqual(xValueExp, xConstExp);
                    case FilterItem.Op.Contains:
                        return Expression.Call(xValueExp, containsMethod, xConstExp);
                    case FilterItem.Op.StartsWith:
                        return Expression.Call(xValueExp, startsWithMethod, xConstExp);
                    case FilterItem.Op.EndsWith:
                        return Expression.Call(xValueExp, endsWithMethod, xConstExp);
                }

                // Reached only for an Op value outside the eight the enum defines.
                return null;
            }

            /// <summary>
            /// Joins two single conditions with the filter's operator. It is used for the two-item
            /// case and for each pair in the loop above.
            /// </summary>
            private static BinaryExpression GetExpression<T>(ParameterExpression pParam, FilterItem pFilter1, FilterItem pFilter2, Filter.Op pOperator)
            {
                Expression exp1 = GetExpression<T>(pParam, pFilter1);
                Expression exp2 = GetExpression<T>(pParam, pFilter2);

                if (pOperator == Filter.Op.AndAlso)
                    return Expression.AndAlso(exp1, exp2);
                else
                    return Expression.OrElse(exp1, exp2);
            }
        }
    }

}
