/*
 * Turns a list of filters into one SQL condition, and tests a single in-memory value against one
 * filter. BuildFilterSQL walks the list and builds one bracketed condition per filter. It fills
 * placeholders through Sql.FormatSql: @1@ and @2@ take table and column, and £1£ takes the value.
 * Filters whose value is null or equals Conv.DEFVALUE for its type are left out. The remaining
 * conditions are joined with " AND ", and each is followed by a newline. FilterValueIncluded
 * applies the same kinds of test in memory with Equals, IComparable and a prefix match.
 */
using System;
using System.Collections.Generic;

namespace SOLRITO.Utils
{
    public class Filters
    {
        /// <summary>
        /// Picks the branch in both methods below. Members run from 1 to 7, so an unset value of 0
        /// reaches the default branch and throws ArgumentException.
        /// </summary>
        public enum enuTILTER_TYPES
        {
            ExactValue = 1
                , Interval = 2, MinValue = 3, MaxValue = 4
                , NValues = 5, LikeSQL = 6, FilterSQL = 7
        }

        /// <summary>
        /// This Structure is used as A Filter for Report options. If more than
        /// 1 are supplied in the filter list, they will be connected using "AND"
        /// </summary>
        /// <param name="objFilters">List of Filters</param>
        /// <returns></returns>
        public static string BuildFilterSQL(BaseFilters objFilters)
        {
            // A null list gives "", as does a list whose filters are all skipped, so "" means no
            // condition at all.
            if (objFilters == null) return "";

            string strFinalFilter = "";

            // The first condition gets no leading AND. With table T and column C, ExactValue 5 and
            // MinValue 1 give " (T.C = 5) ", a newline, " AND ", " (T.C >= 1) ", and another
            // newline.
            foreach (BaseFilter objFilter in objFilters)
            {
                string strFilter = "";

                switch (objFilter.FilterType)
                {
                    case enuTILTER_TYPES.ExactValue :
                        // ExactValue must not be null, since GetType is called on it.
                        Type t = objFilter.ExactValue.GetType();

                        // A bool is never skipped, so false still filters even if it matches the
                        // default for its type.
                        if (objFilter.ExactValue.Equals(Conv.DEFVALUE(t)) && t != typeof(bool))
                            break; //don't filter this type.
                        
                        strFilter = " (@1@.@2@ = £1£) ";

                        strFilter = Sql.FormatSql(strFilter, false, "@", false, 
                            objFilter.TblName, 
                            objFilter.ColName);

                        // This second pass, called with true, fills £1£ with the value itself.
                        strFilter = Sql.FormatSql(strFilter, true, "£", false, 
                            objFilter.ExactValue);

                        break;
                    case enuTILTER_TYPES.MinValue :
                        // The null-conditional call leaves t null for a null MinValue, and the
                        // null check below then skips the filter.
                        t = objFilter.MinValue?.GetType();
                        if (objFilter.MinValue == null || objFilter.MinValue.Equals(Conv.DEFVALUE(t)))
                            break;

                        strFilter = " (@1@.@2@ >= £1£) ";

                        strFilter = Sql.FormatSql(strFilter, false, "@", false, 
                            objFilter.TblName, 
                            objFilter.ColName);

                        strFilter = Sql.FormatSql(strFilter, true, "£", false, 
                            objFilter.MinValue);

                        break;
                    case enuTILTER_TYPES.MaxValue :
                        t = objFilter.MaxValue?.GetType();
                        if (objFilter.MaxValue == null || objFilter.MaxValue.Equals(Conv.DEFVALUE(t)))
                            break;

                        strFilter = " (@1@.@2@ <= £1£) ";

                        strFilter = Sql.FormatSql(strFilter, false, "@", false, 
                            objFilter.TblName, 
                            objFilter.ColName);

                        strFilter = Sql.FormatSql(strFilter, true, "£", false, 
                            objFilter.MaxValue);

                        break;
                    case enuTILTER_TYPES.Interval :
                        t = objFilter.MinValue?.GetType();
                        // Each bound is used only when set. For an int Interval with MinValue 1
                        // and MaxValue 0, only ">= 1" is produced.
                        if (objFilter.MinValue != null && !objFilter.MinValue.Equals(Conv.DEFVALUE(t)))
                        {
                            strFilter = " (@1@.@2@ >= £1£) ";

                            strFilter = Sql.FormatSql(strFilter, false, "@", false, 
                                objFilter.TblName, 
                                objFilter.ColName);

                            strFilter = Sql.FormatSql(strFilter, true, "£", false, 
                                objFilter.MinValue);
                        }

                        // The lower bound is appended here, inside the case. strFilter is then
                        // cleared so that the upper bound goes through the shared append after the
                        // switch.
                        if (strFilter.Length > 0)
                        {
                            if (strFinalFilter.Length > 0)
                                strFinalFilter += " AND ";

                            strFinalFilter += strFilter + System.Environment.NewLine;
                        }

                        strFilter = "";
                        t = objFilter.MaxValue?.GetType();
                        if (objFilter.MaxValue != null && !objFilter.MaxValue.Equals(Conv.DEFVALUE(t)))
                        {
                            strFilter = " (@1@.@2@ <= £1£) ";

                            strFilter = Sql.FormatSql(strFilter, false, "@", false, 
                                objFilter.TblName, 
                                objFilter.ColName);

                            strFilter = Sql.FormatSql(strFilter, true, "£", false, 
                                objFilter.MaxValue);
                        }

                        break;
                    case enuTILTER_TYPES.LikeSQL :
                        // FilterSQL must not be null. The condition is a starts-with match,
                        // because % follows the text inside the quotes.
                        if (objFilter.FilterSQL.Length > 0)
                        {
                            strFilter = " (@1@.@2@ LIKE '£1£%') ";

                            strFilter = Sql.FormatSql(strFilter, false, "@", false, 
                                objFilter.TblName, 
                                objFilter.ColName);

                            // Single quotes are doubled so that the text stays inside the SQL
                            // string literal.
                            strFilter = Sql.FormatSql(strFilter, false, "£", false, 
                                objFilter.FilterSQL.Replace("'", "''"));
                        }

                        break;
                    case enuTILTER_TYPES.FilterSQL :
                        // The text is inserted as given, wrapped only in parentheses.
                        if (objFilter.FilterSQL.Length > 0)
                            strFilter = " (" + objFilter.FilterSQL + ") ";
                        break;
                    case enuTILTER_TYPES.NValues :
                        string strSQLList;

                        // NValuesList must not be null. An empty list adds no condition.
                        // Sql.ListToSet builds the text placed after IN.
                        if (objFilter.NValuesList.Count > 0)
                        {
                            strSQLList = Sql.ListToSet(objFilter.NValuesList);

                            strFilter = " (@1@.@2@ IN " + strSQLList + ") ";

                            strFilter = Sql.FormatSql(strFilter, false, "@", false, 
                                objFilter.TblName, 
                                objFilter.ColName);
                        }
                        break;
                    default :
                        throw new ArgumentException(string.Format("Filter type not handled: [{0}]", objFilter.FilterType.ToString()));
                }

                // This is the shared append for every case, including the upper bound of Interval.
                if (strFilter.Length > 0)
                {
                    if (strFinalFilter.Length > 0)
                        strFinalFilter += " AND ";

                    strFinalFilter += strFilter + System.Environment.NewLine;
                }
            }

            return strFinalFilter;
        }

        /// <summary>
        /// Checks if an inmemory value is included in the filter criteria
        /// </summary>
        /// <param name="Value">value</param>
        /// <param name="Filter">filter</param>
        /// <returns></returns>
        public static bool FilterValueIncluded(object Value, BaseFilter Filter)
        {
            switch(Filter.FilterType)
            {
                case enuTILTER_TYPES.ExactValue :
                    return Filter.ExactValue.Equals(Value);
                case enuTILTER_TYPES.MinValue :
                    // Value must implement IComparable. It is included when it is equal to or
                    // above MinValue.
                    return ((System.IComparable)Value).CompareTo(Filter.MinValue) >= 0;
                case enuTILTER_TYPES.MaxValue :
                    // A null bound is open, as in BaseFilter; any value compares above a null minimum.
                    return Filter.MaxValue == null || ((System.IComparable)Filter.MaxValue).CompareTo(Value) >= 0;
                case enuTILTER_TYPES.Interval :
                    // The lower bound is always compared. Only the upper bound is skipped when it
                    // is null.
                    if (((System.IComparable)Value).CompareTo(Filter.MinValue) < 0) return false;
                    if (Filter.MaxValue != null && ((System.IComparable)Filter.MaxValue).CompareTo(Value) < 0) return false;
                    return true;
                case enuTILTER_TYPES.NValues :
                    foreach (object o in Filter.NValuesList)
                    {
                        // This uses Equals, so the boxed types must match: an int 5 does not equal
                        // a long 5.
                        if (o.Equals(Value))
                            return true;
                    }
                    return false;
                case enuTILTER_TYPES.LikeSQL :
                    // This is a case-insensitive prefix test. For Value "Abcdef" and FilterSQL
                    // "abc", the first 3 characters "Abc" and "abc" both become "ABC", so the
                    // result is true. A value shorter than FilterSQL gives false.
                    string strVal = Value.ToString();
                    if (strVal.Length < Filter.FilterSQL.Length) return false;
                    strVal = strVal.Substring(0, Filter.FilterSQL.Length);
                    return strVal.ToUpper() == Filter.FilterSQL.ToUpper();
                case enuTILTER_TYPES.FilterSQL :
                    // Free SQL text cannot be evaluated against a single value, so this type
                    // always throws here.
                    throw new ArgumentException("Cannot Apply Filter SQL to inMemory Value.");
                default :
                    throw new ArgumentException(string.Format("Invalid/Unknown Filter Type: [{0}].", Filter.FilterType));
            }
        }
    }
}
