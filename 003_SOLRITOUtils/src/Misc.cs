/*
 * Collects independent static helpers: in-place quicksorts of an IList by values read from its
 * elements through reflection, Min and Max for long and DateTime, numeric tests on strings, chars,
 * objects and types, cryptographic random bytes, GUID generation by offsetting one hex group with
 * a counter the caller holds, SHA-256 hex digests, and Newtonsoft.Json cloning and
 * (de)serialization. The two sort overloads recurse on sub-ranges and read every compared value
 * through the private property helpers, so each comparison goes back to the element rather than to
 * a cached key. ComputeID is the one method that carries state across calls, and it keeps that
 * state in the counter the caller passes by reference.
 */
using System;
using System.Collections;

using System.Diagnostics;

using static SOLRITO.Utils.Conv;
using static SOLRITO.Utils.Misc;
using static SOLRITO.Utils.Reflection;
using IO = System.IO;
namespace SOLRITO.Utils
{
    public static class Misc
    {


        /// <summary>
        /// Members carry explicit numbers 0 to 4, so an integer form of a value keeps its meaning
        /// if the members are reordered.
        /// </summary>
        public enum enuAGGREGATE_TYPES
        {
            SUM = 0,
            MEAN = 1,
            MAX = 2,
            MIN = 3,
            COUNT = 4
        } // enuAGGREGATE_TYPES

        /// <summary>
        /// Sorts the items from intLimLeft to intLimRight inclusive into descending order of
        /// property strPropname, in place, by partitioning around the middle item's value; a whole
        /// list is covered with 0 and Count - 1. Each property value must be IComparable against
        /// the pivot's value.
        /// </summary>
        public static void QuickSortCollection(ref IList list, int intLimLeft, int intLimRight, string strPropname)
        {
            // Descending sort


            if (intLimLeft == intLimRight)
                return;

            int i, j;
            i = intLimLeft;
            j = intLimRight;
            // Convert.ToInt32 rounds halves to even: limits 0 and 3 give 1.5 and pick index 2, and
            // limits 0 and 5 give 2.5 and also pick index 2.
            int middle = Convert.ToInt32((intLimLeft + intLimRight) / 2.0d);

            // The pivot is held as a value, not a position, so it stays valid while the swaps
            // below move the middle item.
            IComparable pivot = (IComparable)GetListObjectProperty(ref list, middle, strPropname);  // middle element as pivot

            while (i <= j)
            {
                // search elements that are on the wrong side
                while ((GetListObjectProperty(ref list, i, strPropname) is IComparable iof ? iof : null).CompareTo(pivot) > 0 && i < intLimRight)  // we must not cross border
                {
                    i += 1;
                }
                // Skips values smaller than the pivot, stopping at intLimLeft at the latest.
                while ((GetListObjectProperty(ref list, j, strPropname) is IComparable iof ? iof : null).CompareTo(pivot) < 0 && j > intLimLeft)
                {
                    j -= 1;
                }

                // if elements are in wrong order, swap them
                if (i <= j)
                {
                    object x, y;
                    x = list[i];
                    y = list[j];
                    // The swap is done by removing and reinserting at the same index, so after
                    // each remove-insert pair the list has its original length and j still points
                    // at the right slot.
                    list.RemoveAt(i);

                    if (i == 0) // To avoid index out of bounds error
                        list.Insert(0, y);
                    else
                        list.Insert(i, y);

                    list.RemoveAt(j);
                    if (j == 0) // To avoid index out of bounds error
                        list.Insert(0, x);
                    else
                        list.Insert(j, x);

                    // Both cursors move past the swapped pair; once they cross, [intLimLeft, j]
                    // holds values not below the pivot and [i, intLimRight] values not above it.
                    i += 1;
                    j -= 1;
                }
            }


            // recursive Aufruf, falls Teillisten mindestens zwei Elemente haben
            if (intLimLeft < j)
            {
                QuickSortCollection(ref list, intLimLeft, j, strPropname); // left sublist
            }
            if (i < intLimRight)
            {
                QuickSortCollection(ref list, i, intLimRight, strPropname); // right sublist
            }



        }

        /// <summary>
        /// Same partitioning as the string overload but ascending, and each item's key is a fresh
        /// BaseFields holding that item's values for the names in OrderFields, so the order follows
        /// BaseFields.CompareTo on those keys.
        /// </summary>
        public static void QuickSortCollection(ref IList list, int intLimLeft, int intLimRight, BaseFields OrderFields)
        {
            // Ascending sort


            if (intLimLeft == intLimRight)
                return;

            int i, j;
            i = intLimLeft;
            j = intLimRight;
            int middle = Convert.ToInt32((intLimLeft + intLimRight) / 2.0d);

            // Only the names in OrderFields are used; its own values are ignored, and the pivot
            // key is built from the middle item.
            BaseFields pivot = GetListObjectPropertyFields(ref list, middle, OrderFields);

            while (i <= j)
            {
                // search elements that are on the wrong side
                while (GetListObjectPropertyFields(ref list, i, OrderFields).CompareTo(pivot) < 0 && i < intLimRight) // we must not cross border
                {
                    i += 1;
                }

                while (GetListObjectPropertyFields(ref list, j, OrderFields).CompareTo(pivot) > 0 && i < intLimRight)
                {
                    j -= 1;
                }

                // if elements are in wrong order, swap them
                if (i <= j)
                {
                    object x, y;
                    x = list[i];
                    y = list[j];
                    list.RemoveAt(i);

                    if (i == 0) // To avoid index out of bounds error
                        list.Insert(0, y);
                    else
                        list.Insert(i, y);

                    list.RemoveAt(j);
                    if (j == 0) // To avoid index out of bounds error
                        list.Insert(0, x);
                    else
                        list.Insert(j, x);

                    i += 1;
                    j -= 1;
                }
            }


            // recursive Aufruf, falls Teillisten mindestens zwei Elemente haben
            if (intLimLeft < j)
            {
                QuickSortCollection(ref list, intLimLeft, j, OrderFields); // left sublist
            }
            if (i < intLimRight)
            {
                QuickSortCollection(ref list, i, intLimRight, OrderFields); // right sublist
            }
        }

        private static object GetListObjectProperty(ref IList list, int intPosition, string strPropName)
        {
            return GetObjPropertyValue(list[intPosition], strPropName, false); // for performance, no need to check if property exists
        }

        /// <summary>
        /// Builds the key for one item: a BaseFields with the same field names in the same order as
        /// OrderFields, each paired with that item's property value.
        /// </summary>
        private static BaseFields GetListObjectPropertyFields(ref IList list, int intPosition, BaseFields OrderFields)
        {
            BaseFields bRtn = new BaseFields();
            foreach (BaseField BF in OrderFields)
            {
                string strFieldName = BF.Name;
                object objValue = GetListObjectProperty(ref list, intPosition, strFieldName);

                bRtn.Add(strFieldName, objValue);
            }
            return bRtn;
        }
        public static long Min(long item1, long item2)
        {

            if (item1 < item2)
                return item1;
            else
                return item2;

        } // Min

        public static long Max(long item1, long item2)
        {
            if (item1 > item2)
                return item1;
            else
                return item2;

        } // Max

        public static DateTime Min(DateTime item1, DateTime item2)
        {

            // DateTime comparison looks only at the tick count, so on a tie item2 is returned even
            // if its Kind differs from item1.
            if (item1 < item2)
                return item1;
            else
                return item2;

        } // Min

        public static DateTime Max(DateTime item1, DateTime item2)
        {
            if (item1 > item2)
                return item1;
            else
                return item2;

        } // Max



        /// <summary>
        /// Function to determine if a strig is numeric
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumeric(string str)
        {
            // double.TryParse uses the current culture and accepts exponents and thousands
            // separators, so "1e5" and "-3.5" count as numeric while null, "" and "12abc" do not.
            double x = 0.0d;
            return double.TryParse(str, out x);
        }
        /// <summary>
        /// Function to determine if a character is numeric
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        public static bool IsNumeric(char chr)
        {
            return IsNumeric(FStr(chr));
        }
        /// <summary>
        /// Function to determine if an bOBJECT is numeric
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNumeric(object obj)
        {
            // Only FStr's text of the object matters, so the string "42" counts as numeric here
            // while IsNumericType would reject it.
            return IsNumeric(FStr(obj));
        }

        public static bool IsNumericType(Type pType)
        {
            if (pType == null)
                return false;

            // Type.GetTypeCode gives Object for Nullable<T>, so int? is not numeric here, and
            // Boolean, Char and DateTime fall to the default.
            switch (Type.GetTypeCode(pType))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:

                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:

                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:

                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    {
                        return true;
                    }

                default:
                    {
                        return false;
                    }
            }
        }

        public static bool IsNumericType(this object obj)
        {
            // Uses the runtime type, so a boxed int? holding a value is judged as int.
            return IsNumericType(obj.GetType());
        }

        public static void GenerateRandomBytes(ref byte[] arrByte)
        {
            // Fills the caller's array in place with cryptographically random bytes; its existing
            // length decides how many.
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(arrByte);
            }
        }

        /// <summary>
        /// Builds a GUID from five hex groups, replacing group PartToUse with its value plus
        /// MaskIDcounter and then advancing the counter, so repeated calls with the same groups
        /// yield consecutive IDs. Example: part 1 "00000000" with counter 3 gives group "00000003",
        /// and the counter becomes 4.
        /// </summary>
        public static Guid ComputeID(string MaskID1, string MaskID2, string MaskID3, string MaskID4, string MaskID5, int PartToUse, ref long MaskIDcounter)
        {

            long strResult = 0L;
            switch (PartToUse)
            {
                case 1:
                    {
                        // Convert.ToInt64 with base 16 throws on text that is not hex, before the
                        // counter is touched.
                        strResult = Convert.ToInt64(MaskID1, 16);
                        break;
                    }
                case 2:
                    {
                        strResult = Convert.ToInt64(MaskID2, 16);
                        break;
                    }
                case 3:
                    {
                        strResult = Convert.ToInt64(MaskID3, 16);
                        break;
                    }
                case 4:
                    {
                        strResult = Convert.ToInt64(MaskID4, 16);
                        break;
                    }
                case 5:
                    {
                        strResult = Convert.ToInt64(MaskID5, 16);
                        break;
                    }
                default:
                    {
                        throw new ArgumentException($"Invalid Mask Number: [{PartToUse}]. Must be 1-5.");

                    }
            } // End Select

            strResult += MaskIDcounter;
            // The new text is padded to that part's width: 8 for part 1, 12 for part 5, 4 otherwise.
            // Example: part 2 "0ffa" plus counter 5 gives "0FFF", but "ffff" plus 1 gives "10000",
            // which fails the parse below.
            string strStringResult = strResult.ToString("X" + (PartToUse == 1 ? 8 : PartToUse == 5 ? 12 : 4));
            switch (PartToUse)
            {
                case 1:
                    {
                        // These assignments change only the method's copies of the string
                        // parameters; the caller's groups stay as passed.
                        MaskID1 = strStringResult;
                        break;
                    }
                case 2:
                    {
                        MaskID2 = strStringResult;
                        break;
                    }
                case 3:
                    {
                        MaskID3 = strStringResult;
                        break;
                    }
                case 4:
                    {
                        MaskID4 = strStringResult;
                        break;
                    }
                case 5:
                    {
                        MaskID5 = strStringResult;
                        break;
                    }
            } // End Switch


            string strNewID = MaskID1 + "-" + MaskID2 + "-" + MaskID3 + "-" + MaskID4 + "-" + MaskID5;
            // e.g. {00000000-0ffa-d049-b9a8-c9c5877066b0}
            if (!Guid.TryParse(strNewID, out Guid idNew))
            {
                throw new ArgumentException($"Invalid GUID: {strNewID}");
            }
            // The counter advances only after the GUID parsed, so a call that throws leaves it
            // unchanged.
            MaskIDcounter++;

            return idNew;

        }

        /// <summary>
        /// Hashes one way: the UTF-8 bytes of ClearString go through SHA-256 and each of the 32
        /// digest bytes becomes two lowercase hex digits, giving 64 characters; for example byte 10
        /// becomes "0a".
        /// </summary>
        public static string EncryptSHA256Managed(string ClearString)
        {
            var encoding = new System.Text.UTF8Encoding();
            var bdataOrg = encoding.GetBytes(ClearString);
            var managed = new System.Security.Cryptography.SHA256Managed();
            var bsha256 = managed.ComputeHash(bdataOrg);

            string result = "";

            foreach (byte bt in bsha256)
            {
                result += string.Format("{0:x2}", bt);
            }

            return result;
        }

        /// <summary>
        /// Deep-copies through a JSON round trip, so only what Newtonsoft.Json serializes survives;
        /// Replace makes the deserializer overwrite collections a constructor pre-fills instead of
        /// appending to them. A null source returns default without serializing.
        /// </summary>
        public static T CloneWithJson<T>(this T source)
        {
            if (source is null) {
                return default;
            } else {

            var deserializeSettings = new Newtonsoft.Json.JsonSerializerSettings
            {
                ObjectCreationHandling = Newtonsoft.Json.ObjectCreationHandling.Replace
            };
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(source), deserializeSettings);
            }
        }

        public static string SerializeObject(object pSource)
        {

            if (pSource == null)
                return "";

            // Ignore skips a property that leads back to an object already being written, so
            // cyclic graphs serialize instead of throwing; a null source returned "" above rather
            // than "null".
            var settings = new Newtonsoft.Json.JsonSerializerSettings{ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore};
            string strRetVal = Newtonsoft.Json.JsonConvert.SerializeObject(pSource, Newtonsoft.Json.Formatting.Indented, settings);
            return strRetVal;
        }

        public static object DeSerializeObject(Type pType, string strJSon)
        {

            object oRetVal = null;

            // Empty text yields a new instance of pType from CreateObjectInstance rather than
            // null.
            if (FStr(strJSon).Length == 0)
                return CreateObjectInstance(pType);

            var deserializeSettings = new Newtonsoft.Json.JsonSerializerSettings
            {
                ObjectCreationHandling = Newtonsoft.Json.ObjectCreationHandling.Replace
            };
            oRetVal = Newtonsoft.Json.JsonConvert.DeserializeObject(strJSon, pType, deserializeSettings);
            return oRetVal;
        }

        /// <summary>
        /// Runs the action and discards any exception it throws, so the caller cannot tell whether
        /// it finished.
        /// </summary>
        public static void RunNoThrow(Action action)
        {
            try
            {
                action();
            }
            catch (Exception)
            {
                // Swallow exception
            }
        }


    } // Misc
} // Namespace
