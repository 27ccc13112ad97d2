/***********************************************************************
 * This is a implementation of the a collection of filters
 ***********************************************************************/
using System;
using System.Collections;
using System.Collections.Generic;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Represents a Filter on a specific column
    /// </summary>
    [Serializable()]
    public class BaseFilter
    {
        /// <summary>
        /// Initize the Filter object.
        /// </summary>
        public BaseFilter() { }

        /// <summary>
        /// Initialize the Filter object to represent an interval.
        /// </summary>
        /// <param name="strTblName">Table Name.</param>
        /// <param name="strColName">Column Name.</param>
        /// <param name="objValueMin">Minimum value on the interval (— infinity if null).</param>
        /// <param name="objValueMax">Maximum value on the interval (+ infinity if null).</param>
        public BaseFilter(string strTblName, string strColName, object objValueMin, object objValueMax)
        {
            this.TblName = strTblName;
            this.ColName = strColName;
            // An interval filter where a null bound leaves that side open.
            this.FilterType = Filters.enuTILTER_TYPES.Interval;
            this.MinValue = objValueMin;
            this.MaxValue = objValueMax;
        }

        /// <summary>
        /// Initialize the Filter object to Filter based on a SQL query.
        /// </summary>
        /// <param name="strTblName">Table Name.</param>
        /// <param name="strFilterSQL">SQL to be applied to row retrieval [must not include WHERE (e.g. COL_NAME_A=''X'' AND COL_NAME_B=''Y'').</param>
        public BaseFilter(string strTblName, string strFilterSQL)
        {
            this.TblName = strTblName;
            // An SQL filter has no column; the text is a condition without WHERE.
            this.ColName = "";
            this.FilterType = Filters.enuTILTER_TYPES.FilterSQL;
            this.FilterSQL = strFilterSQL;
        }

        /// <summary>
        /// Initialize the Filter object.
        /// </summary>
        /// <param name="strTblName">Table Name.</param>
        /// <param name="strColName">Column Name.</param>
        /// <param name="eFilterType">Type of Filter.</param>
        /// <param name="objValue">FilterSQL or ExactValue objects.</param>
        public BaseFilter(string strTblName, string strColName, Filters.enuTILTER_TYPES eFilterType, object objValue)
        {
            this.TblName = strTblName;
            this.ColName = strColName;

            // Each type sets only its matching value property; the others stay null.
            switch (eFilterType)
            {
                case Filters.enuTILTER_TYPES.ExactValue:
                    {
                        this.FilterType = eFilterType;
                        this.ExactValue = objValue;
                        break;
                    }
                case Filters.enuTILTER_TYPES.MinValue:
                    {
                        this.FilterType = eFilterType;
                        this.MinValue = objValue;
                        break;
                    }
                case Filters.enuTILTER_TYPES.MaxValue:
                    {
                        this.FilterType = eFilterType;
                        this.MaxValue = objValue;
                        break;
                    }
                case Filters.enuTILTER_TYPES.LikeSQL:
                    {
                        this.FilterType = eFilterType;
                        // A null objValue throws here and in the FilterSQL and NValues cases.
                        this.FilterSQL = objValue.ToString();
                        break;
                    }
                case Filters.enuTILTER_TYPES.FilterSQL:
                    {
                        this.FilterType = eFilterType;
                        this.FilterSQL = objValue.ToString();
                        break;
                    }
                case Filters.enuTILTER_TYPES.NValues:
                    {
                        this.FilterType = eFilterType;
                        // Only List<object> or a subtype is accepted; a List<string>, for example,
                        // is refused.
                        if (!typeof(List<object>).IsAssignableFrom(objValue.GetType()))
                        {
                            throw new ArgumentException("Value is not an List(Of Object).");
                        }
                        this.NValuesList = (List<object>)objValue;
                        break;
                    }
                // The Interval type is refused here; it needs the constructor that takes minimum
                // and maximum.
                default:
                    {
                        //Error , invalid FilterType
                        throw new ArgumentException(string.Format("Filter Type is not valid: [{0}].", eFilterType));
                    }
            }
        }

        /// <summary>
        /// Initializes the Filter object to use the N Values Types.
        /// </summary>
        /// <param name="strTblName">Table Name.</param>
        /// <param name="strColName">Column Name.</param>
        /// <param name="ValuesList">List of Values.</param>
        public BaseFilter(string strTblName, string strColName, List<object> ValuesList)
        {
            this.TblName = strTblName;
            this.ColName = strColName;
            this.FilterType = Filters.enuTILTER_TYPES.NValues;
            // No type check is needed because the parameter is already List<object>; null is
            // stored as is.
            this.NValuesList = ValuesList;
        }

        /// <summary>
        /// Name of the Col.
        /// </summary>
        /// <returns></returns>
        public string ColName { get; set; }

        /// <summary>
        /// Name of the Table this Col is contained.
        /// </summary>
        /// <returns></returns>
        public string TblName { get; set; }

        /// <summary>
        /// Type of Filter to apply myFilter.
        /// </summary>
        /// <returns></returns>
        public Filters.enuTILTER_TYPES FilterType { get; set; }

        /// <summary>
        /// Minimum value on the interval (— infinity if null).
        /// </summary>
        /// <returns></returns>
        public object MinValue { get; set; }

        /// <summary>
        /// Maximum value on the interval (+ infinity if null).
        /// </summary>
        /// <returns></returns>
        public object MaxValue { get; set; }

        /// <summary>
        /// Value to filter.
        /// </summary>
        /// <returns></returns>
        public object ExactValue { get; set; }

        /// <summary>
        /// List of values to be used to filter the column.
        /// </summary>
        /// <returns></returns>
        public List<object> NValuesList { get; set; }

        /// <summary>
        /// This is the SQL to be applied to the filter (should not include WHERE).
        /// </summary>
        /// <returns></returns>
        public string FilterSQL { get; set; }

    } //end of class

    /// <summary>
    /// Represents a collection of filters for a table
    /// </summary>
    [Serializable()]
    public class BaseFilters : IEnumerable
    {

        #region MEMBERS
        /// <summary>
        /// BaseFilter list container.
        /// </summary>
        private List<BaseFilter> listBaseFilter;
        #endregion MEMBERS

        #region METHODS

        public BaseFilters()
        {
            listBaseFilter = new List<BaseFilter>();
        }

        /// <summary>
        /// Filter by Index.
        /// </summary>
        /// <returns></returns>
        public BaseFilter this[int Index]
        {
            get
            {
                // An index out of range throws.
                return listBaseFilter[Index];
            }
        }

        /// <summary>
        /// Returns the number of Filters on the collection.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual int Count
        {
            get
            {
                return listBaseFilter.Count;
            }
        }

        /// <summary>
        /// Add a filter to the collection.
        /// </summary>
        /// <param name="strTblName">Table Name.</param>
        /// <param name="strColName">Column Name.</param>
        /// <param name="objValueMin">Minimum value on the interval (— infinity if null).</param>
        /// <param name="objValueMax">Maximum value on the interval (+ infinity if null).</param>
        public virtual void Add(string strTblName, string strColName, object objValueMin, object objValueMax)
        {
            listBaseFilter.Add(new BaseFilter(strTblName, strColName, objValueMin, objValueMax));
        }

        /// <summary>
        /// Add a filter to the collection.
        /// </summary>
        /// <param name="strTblName">Table Name.</param>
        /// <param name="strColName">Column Name.</param>
        /// <param name="eFilterType">Type of Filter.</param>
        /// <param name="objValue">FilterSQL or ExactValue objects.</param>
        public void Add(string strTblName, string strColName, Filters.enuTILTER_TYPES eFilterType, object objValue)
        {
            listBaseFilter.Add(new BaseFilter(strTblName, strColName, eFilterType, objValue));
        }

        /// <summary>
        /// Add a filter to the collection.
        /// </summary>
        /// <param name="strTblName">Table Name.</param>
        /// <param name="strFilterSQL">SQL to be applied to row retrieval [must not include WHERE (e.g. COL_NAME_A=''X'' AND COL_NAME_B=''Y'').</param>
        public void Add(string strTblName, string strFilterSQL)
        {
            listBaseFilter.Add(new BaseFilter(strTblName, strFilterSQL));
        }

        /// <summary>
        /// Adds a BaseFilter  with NValuesList.
        /// </summary>
        /// <param name="strTblName">Table Name.</param>
        /// <param name="strColName">Column Name.</param>
        /// <param name="ValuesList">List of Values.</param>
        public void Add(string strTblName, string strColName, List<object> ValuesList)
        {
            listBaseFilter.Add(new BaseFilter(strTblName, strColName, ValuesList));
        }

        /// <summary>
        /// Adds a BaseFilter to the collection.
        /// </summary>
        /// <param name="Filter">BaseFilter to be added to the collection.</param>
        public void Add(BaseFilter Filter)
        {
            listBaseFilter.Add(Filter);
        }

        /// <summary>
        /// Adds a BaseFilters to the collection (by reference).
        /// </summary>
        /// <param name="Filters">BaseFilters to be added to the collection.</param>
        public void Add(ref BaseFilters Filters)
        {
            foreach (BaseFilter Filter in Filters)
            {
                listBaseFilter.Add(Filter);
            }
        }

        /// <summary>
        /// Gets the enumerator for the collection.
        /// </summary>
        /// <returns>IEnumerator.</returns>
        public IEnumerator GetEnumerator()
        {
            return listBaseFilter.GetEnumerator();
        }

        #endregion METHODS

    } //end of class

}//end of namespace
