using System;
using System.Collections;
using System.Text;
using System.ComponentModel;

namespace SOLRITO.Utils
{
    /// <summary>
    ///-----------------------------------------------------------------------------
    /// Project    : SLIM.Utils
    /// Class      : BaseFields
    ///-----------------------------------------------------------------------------
    /// <summary>
    /// Base class for a set of tbBaseFields
    /// </summary>
    /// <remarks>
    /// </remarks>
    /// -----------------------------------------------------------------------------
    [Serializable()]
    public class BaseFields : IEnumerable, IComparable
    {
        #region Private Members

        /// <summary>
        /// Holds BaseField items in insertion order. Names are not unique, so duplicates can
        /// coexist and lookups return the first match.
        /// </summary>
        private ArrayList mCollection;

        #endregion

        #region Public Methods

        /// <summary>
        /// Initialize a new Collection
        /// </summary>
        /// <remarks>
        /// </remarks>
        public BaseFields()
        {
            mCollection = new ArrayList();
        }

        /// <summary>
        /// Initialize a new Collection with one BaseField
        /// </summary>
        /// <remarks>
        /// </remarks>
        public BaseFields(string strField, object objValue)
        {
            mCollection = new ArrayList();

            mCollection.Add(new BaseField(strField, objValue));
        }

        /// <summary>
        /// Initialize a new Collection with one BaseField
        /// </summary>
        /// <remarks>
        /// </remarks>
        public BaseFields(BaseField Field)
        {
            mCollection = new ArrayList();

            mCollection.Add(Field);
        }

        /// <summary>
        /// Initialize a new Collection with a number of parameters. 
        /// </summary>
        /// <param name="FieldsValues">Parameters in pairs, Field-name and the Value
        /// , e.g. "CODE","A1","AGE",33</param>
        /// <remarks>
        /// </remarks>
        public BaseFields(params Object[] FieldsValues)
        {
            string FieldName;
            object Value;

            //if number of values is odd
            if (FieldsValues.Length % 2 != 0)
                throw new ArgumentException("Number of arguments is not a collection of (name/value)s.");

            mCollection = new ArrayList();

            for (int i = 0; i <= FieldsValues.Length - 1; i += 2)
            {
                // FStr turns null or DBNull into an empty string, so a null name is caught by the
                // length check below.
                FieldName = Conv.FStr(FieldsValues[i]);
                if (FieldName.Length == 0)
                    throw new ArgumentException(String.Format("Argument pair [{0}]: FieldName is not valid/empty.", i));

                Value = FieldsValues[i + 1];
                // Pairs are read as (name, value), for example ("CODE","A1","AGE",33) gives two
                // fields; an odd count was rejected above.
                Add(FieldName, Value);
            } //next i

        }

        /// <summary>
        /// Get a Value given the FieldName, on this Collection
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns>BaseField if FieldName exists</returns>
        /// <remarks>
        /// </remarks>
        public BaseField this[string FieldName]
        {
            get
            {
                // Name lookup ignores case, so "code" finds "CODE"; a null name throws here.
                FieldName = FieldName.ToUpper();
                foreach (BaseField Field in this)
                {
                    if (Field.Name.ToUpper() == FieldName)
                        return Field;

                }
                return null; //not found!
            }
        }

        /// <summary>
        /// Get a BaseField given the Index, on this Collection
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns>BaseField if Index exists</returns>
        /// <remarks>
        /// </remarks>
        public BaseField this[int FieldIndex]
        {
            get
            {
                // An index out of range throws rather than returning null.
                return (BaseField)mCollection[FieldIndex];
            }
        }
      
        /// <summary>
        /// Returns the first field whose value equals val using val's Equals, so 1 (int) does not
        /// match 1L (long).
        /// </summary>
        public BaseField ItemByValue(object val)
        {
            if (val == null) return null;

            foreach (BaseField Field in this)
            {
                object fieldVal = Field.Value;
                if (val.Equals(fieldVal))
                    return Field;
            }
            return null; //not found!
        }

        /// <summary>
        /// Returns the number of Values in the Collection
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public virtual int Count
        {
            get
            {
                return mCollection.Count;
            }
        }

        /// <summary>
        /// Add a BaseField given the FieldName and Value
        /// </summary>
        /// <param name="strField"></param>
        /// <param name="objValue"></param>
        /// <remarks>
        /// </remarks>
        public virtual void Add(string strField, object objValue)
        {
            mCollection.Add(new BaseField(strField, objValue));
        }

        ///<summary>
        /// Add a BaseField given the FieldName and Value
        /// </summary>
        /// <param name="objField"></param>
        public virtual void Add(BaseField objField)
        {
            mCollection.Add(objField);
        }

        ///<summary>
        /// Add a BaseFields to the collection
        /// </summary>
        /// <param name="objFields"></param>
        public virtual void Add(BaseFields objFields)
        {
            foreach (BaseField i in objFields)
                mCollection.Add(i);
        }

        /// <summary>
        /// Gets the enumerator for the collection.
        /// </summary>
        /// <returns>IEnumerator.</returns>
        /// <remarks>
        /// </remarks>
        public IEnumerator GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        /// <summary>
        /// Gets the list of fields in the collection as a string separated by comma
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetFieldList()
        {
            StringBuilder oSb = new System.Text.StringBuilder();

            foreach (object objField in mCollection)
            {
                oSb.Append("," + objField.ToString());
            }

            var joinedList = oSb.ToString();

            // This drops the leading comma from the joined list; an empty collection gives an
            // empty string.
            return Strs.SubString(joinedList, 1, joinedList.Length);

        }

        /// <summary>
        /// Compares two Fields
        /// </summary>
        /// <param name="obj">must be a BaseFields, with same FieldNames, any extra or missing fields will return an error.
        /// </param>
        /// <returns>
        /// A value indicating the relative order of the objects being compared. The return value has these meanings: 
        ///  Value 
        ///  Meaning 
        ///  Less than zero 
        ///  This instance is less than obj. 
        ///  Zero 
        ///  This instance is equal to obj. 
        ///  Greater than zero 
        ///  This instance is greater than obj. 
        /// </returns>
        public int CompareTo(object obj)
        {
            // Comparison requires the same field set by name. Order follows this collection's
            // field order, and the first unequal field decides the result.
            if (obj == null)
            {
                throw new Exception("Object to Compare To is nothing.");
            }
            // This is an exact type check, so a subclass of BaseFields is refused.
            if (obj.GetType() != typeof(BaseFields))
            {
                throw new Exception("Object to Compare To is not BaseFields.");
            }

            BaseFields objToComp = (BaseFields)obj;

            if (objToComp.Count != this.Count)
            {
                throw new Exception("Object to Compare To has different Field Count.");
            }

            //iterate each field and compare
            foreach (BaseField thisField in this.mCollection)
            {
                var objField = objToComp[thisField.Name];
                //if exists in collection being compared to
                if (objField == null)
                {
                    throw new Exception(String.Format("Object to Compare To does not contain Field [{0}].", thisField.Name));
                }

                object fieldA = thisField.Value;
                object fieldB = objField.Value;
                //if types are the same

                if (fieldA.GetType() != fieldB.GetType())
                {
                    throw new Exception(String.Format("Object Field is not the same Type on Compare To object: [{0}].", thisField.Name));
                }

                // Values must implement IComparable, otherwise the cast throws.
                int result = ((IComparable)fieldA).CompareTo(fieldB);

                if (result != 0)
                {
                    return result;
                }

            } //next Field


            return 0; //eveything is the same

        }

        /// <summary>
        /// Verify if the BaseField Exists
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public bool Exists(string FieldName)
        {
            if (this[FieldName] == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Verify if the BaseField Exists
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public bool Exists(int FieldIndex)
        {
            // An index out of range throws from the indexer instead of returning false.
            if (this[FieldIndex] == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Remove a BaseField
        /// </summary>
        /// <param name="FieldName"></param>
        /// <remarks>
        /// </remarks>
        public void Remove(string FieldName)
        {
            FieldName = Conv.FStr(FieldName).ToUpper();

            // Only the first case-insensitive match is removed; later duplicates remain.
            for (int i = 0; i <= mCollection.Count - 1; i++)
            {
                BaseField Field = this[i];
                if (Field.Name.ToUpper() == FieldName)
                {
                    mCollection.Remove(Field);
                    return;
                }
            }
        }

        /// <summary>
        /// Remove a BaseField using the Index
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <remarks>
        /// </remarks>
        public void Remove(int FieldIndex)
        {
            // An index out of range is silently ignored.
            if (FieldIndex < 0 || FieldIndex > Count - 1)
                return;

            this.mCollection.RemoveAt(FieldIndex);
        }

        /// <summary>
        /// Append Fields of list2 to this collection
        /// </summary>
        /// <param name="List2"></param>
        /// <remarks>
        /// </remarks>
        public void Append(BaseFields List2)
        {
            if (List2 == null)
                return;

            //append
            foreach (BaseField objField in List2)
            {
                // Copies create new BaseField objects, unlike Add(BaseFields), which shares the
                // same instances.
                Add(objField.Name, objField.Value);
            }
        }

        /// <summary>
        /// Sort collection.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public virtual void Sort(IComparer comparer = null)
        {
            if (comparer == null)
            {
                // The default sort orders the fields by name (BaseField.CompareTo).
                mCollection.Sort();
            }
            else
            {
                mCollection.Sort(comparer);
            }
        }

        public string ToString2()
        {
            string s = "";
            foreach (BaseField field in this)
            {
                // Produces one "NAME=[value]" line per field; null values print as empty brackets.
                s += Conv.FStr(field.Name) + "=[" + Conv.FStr(field.Value) + "]" + Environment.NewLine;
            }

            return s;
        }



        #endregion
    }//end of class

}//end of namespace
