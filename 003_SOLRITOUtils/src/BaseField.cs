using System;

namespace SOLRITO.Utils
{
    /// <summary>
    /// One name/value pair of a BaseFields collection; BaseFields.Sort orders them by name.
    /// </summary>
    [Serializable()]
    public class BaseField : IComparable
    {
        public BaseField(string strName, object objValue)
        {
            Name = strName;
            Value = objValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }

        /// <summary>
        /// The field's name, as BaseFields.GetFieldList joins it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public int CompareTo(object obj)
        {
            return string.Compare(Name, ((BaseField)obj).Name);
        }
    }
}
