using System;
using System.Text;
using System.Reflection;

namespace SOLRITO.Utils
{
    /// <summary>
    ///-----------------------------------------------------------------------------
    /// Project    : SLIM.Utils
    /// Class      : Conv
    ///-----------------------------------------------------------------------------
    /// <summary>
    /// Type conversion routines.
    /// </summary>
    /// <remarks>
    /// </remarks>
    /// -----------------------------------------------------------------------------
    public class Conv
    {

        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static string DEFVALUE_STRING()
        {
            return String.Empty;
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static double DEFVALUE_DOUBLE()
        {
            return Convert.ToDouble(0);
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static float DEFVALUE_SINGLE()
        {
            return Convert.ToSingle(0);
        }

        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static DateTime DEFVALUE_DATE()
        {
            // The date default is 1 Jan 1900, not DateTime.MinValue; FDate also maps a parsed
            // 1/1/0001 to this default.
            return new DateTime(1900, 1, 1);
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static DateTime DEFVALUE_DATETIME()
        {
            return new DateTime(1900, 1, 1);
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static bool DEFVALUE_BOOLEAN()
        {
            return false;
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static byte DEFVALUE_BYTE()
        {
            return Convert.ToByte(0);
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static short DEFVALUE_SHORT()
        {
            return Convert.ToInt16(0);
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static int DEFVALUE_INTEGER()
        {
            return Convert.ToInt32(0);
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static long DEFVALUE_LONG()
        {
            return Convert.ToInt64(0);
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static Guid DEFVALUE_GUID()
        {
            return Guid.Empty;
        }
        /// <summary>
        /// Default value to be used if no other is provided or possible for the given datatype.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static decimal DEFVALUE_DECIMAL()
        {
            return Convert.ToDecimal(0);
        }


        /// <summary>
        /// Enum to be used as the default enum member. All enums must have the constant [_Default] or at least [0].
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        public static string DEF_ENUM()
        {
            return "_Default";
        }

        /// <summary>
        /// Gets the default value using type coercion rules
        /// </summary>
        /// <param name="Type">System.Type</param>
        /// <returns>Object with a cohersed data</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static object DEFVALUE(Type Type)
        {
            // The match is on the full type name. "System.Currency", "System.Date" and
            // "System.Short" are not real CLR names, so those cases never match a Type.
            switch (Type.ToString())
            {
                case "System.String":
                // Char maps to an empty string, not to a char value.
                case "System.Char":
                    return Conv.DEFVALUE_STRING();
                case "System.Double":
                case "System.Currency":
                    return Conv.DEFVALUE_DOUBLE();
                case "System.Single":
                    return Conv.DEFVALUE_SINGLE();
                case "System.DateTime":
                case "System.Date":
                    return Conv.DEFVALUE_DATE();
                case "System.Boolean":
                    return Conv.DEFVALUE_BOOLEAN();
                case "System.Byte":
                    return Conv.DEFVALUE_BYTE();
                case "System.Short":
                case "System.Int16":
                    return Conv.DEFVALUE_SHORT();
                case "System.Int32":
                    return Conv.DEFVALUE_INTEGER();
                case "System.Int64":
                    return Conv.DEFVALUE_LONG();
                case "System.Decimal":
                    return Conv.DEFVALUE_DECIMAL();
                case "System.Guid":
                    return Conv.DEFVALUE_GUID();

                // An enum takes its _Default member, then the member with value 0, otherwise it
                // throws. Any other type falls back to an empty string.
                default: //Enum
                    if (Type.IsEnum)
                    {
                        if (Enum.IsDefined(Type, Conv.DEF_ENUM()))
                        {
                            return Enum.Parse(Type, Conv.DEF_ENUM());
                        }
                        else if (Enum.IsDefined(Type, 0))
                        {
                            return Enum.Parse(Type, "0");
                        }
                        else
                        {
                            throw new Exception("Enum [" + Type.ToString() + "] does not have the default member: [0]");
                        }
                    }
                    else
                    {
                        return Conv.DEFVALUE_STRING();
                    }
            }
        }

        /// <summary>
        /// Generic type coercion set based on the target type.
        /// </summary>
        /// <param name="varVal">Value to coerce</param>
        /// <param name="Type">Datatype (string) to coerce.</param>
        /// <returns>Object with the matching coercion overload function.</returns>
        /// <remarks>
        /// this function was built to deal with ADODB database interfaces
        /// valid types are arguments based on reflecttion Type.ToString() with most common being:
        /// System.String
        /// System.Double
        /// System.Single
        /// System.DateTime
        /// System.Boolean
        /// System.Byte
        /// System.Int16
        /// System.Int32
        /// System.Int64	
        /// System.Decimal
        /// System.Guid
        /// System.Enum.[Memeber]
        /// </remarks>
        public static object FGeneric(object varVal, Type Type)
        {
            // Int16 is returned as an int, not a short.
            switch (Type.ToString())
            {
                case "System.String":
                case "System.Char":
                    return FStr(varVal);
                case "System.Double":
                case "System.Currency":
                    return FDbl(varVal);
                case "System.Single":
                    return FSng(varVal);
                case "System.DateTime":
                case "System.Date":
                    return FDate(varVal);
                case "System.Boolean":
                    return FBool(varVal);
                case "System.Byte":
                    return FByt(varVal);
                case "System.Int16":
                case "System.Int32":
                    return FInt(varVal);
                case "System.Int64":
                    return FLng(varVal);
                case "System.Decimal":
                    return FDec(varVal);
                case "System.Guid":
                    return FGuid(varVal);

                default: //Enum

                    if (Type.IsEnum)
                    {
                        return FEnum(varVal, Type);
                    }
                    else
                    {
                        return FStr(varVal);
                    }
            }
        }

        /// <summary>
        /// Generic type coercion set based on the target type.
        /// </summary>
        /// <param name="varVal">Value to coerce</param>
        /// <param name="Type">Datatype (string) to coerce.</param>
        /// <param name="valDef">Default value in coherced format</param>
        /// <returns>Object with the matching coercion overload function.</returns>
        /// <remarks>
        /// this function was built to deal with ADODB database interfaces
        /// valid types are arguments based on reflection Type.ToString() with most common being:
        /// System.String
        /// System.Double
        /// System.Single
        /// System.DateTime
        /// System.Boolean
        /// System.Byte
        /// System.Int16
        /// System.Int32
        /// System.Int64	
        /// System.Decimal
        /// System.Guid
        /// System.Enum.[Memeber]
        /// </remarks>
        public static object FGeneric(object varVal, Type Type, object valDef)
        {



            switch (Type.ToString())
            {
                case "System.String":
                case "System.Char":
                    {
                        return FStr(varVal, Convert.ToString(valDef));
                    }
                case "System.Double":
                case "System.Currency":
                    {
                        return FDbl(varVal, Convert.ToDouble(valDef));
                    }
                case "System.Single":
                    {
                        return FSng(varVal, Convert.ToSingle(valDef));
                    }
                case "System.DateTime":
                case "System.Date":
                    {
                        return FDate(varVal, Convert.ToDateTime(valDef));
                    }
                case "System.Boolean":
                    {
                        return FBool(varVal, Convert.ToBoolean(valDef));
                    }
                case "System.Byte":
                    {
                        return FByt(varVal, Convert.ToByte(valDef));
                    }
                case "System.Int16":
                case "System.Int32":
                    {
                        return FInt(varVal, Convert.ToInt32(valDef));
                    }
                case "System.Int64":
                    {
                        return FLng(varVal, Convert.ToInt64(valDef));
                    }
                case "System.Decimal":
                    {
                        return FDec(varVal, Convert.ToDecimal(valDef));
                    }
                case "System.Guid":
                    {
                        // valDef must already be a Guid and, in the enum case, an Enum; otherwise
                        // the cast throws.
                        return FGuid(varVal, (Guid)valDef);
                    }
                default: //Enum
                    if (Type.IsEnum)
                    {
                        return FEnum(varVal, Type, (Enum)valDef);
                    }
                    else
                    {
                        return FStr(varVal, Convert.ToString(valDef));
                    }
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static string FStr(object obj)
        {
            return FStr(obj, Conv.DEFVALUE_STRING());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static string FStr(object obj, string val)
        {
            //if its not DBN
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                // An empty ToString result is treated like null and returns the default.
                if (obj.ToString().Length > 0) return obj.ToString();
                else return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static double FDbl(object obj)
        {
            return FDbl(obj, Conv.DEFVALUE_DOUBLE());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static double FDbl(object obj, double val)
        {
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                // Misc.IsNumeric decides convertibility; a numeric value out of range for the
                // target, such as 300 for a byte, makes Convert throw rather than returning the
                // default.
                if (Misc.IsNumeric(obj))
                    return Convert.ToDouble(obj);
                else return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static float FSng(object obj)
        {
            return FSng(obj, Conv.DEFVALUE_SINGLE());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static float FSng(object obj, float val)
        {
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                if (Misc.IsNumeric(obj))
                    return Convert.ToSingle(obj);
                else return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static DateTime FDate(object obj)
        {
            return FDate(obj, Conv.DEFVALUE_DATE());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static DateTime FDate(object obj, DateTime val)
        {
            DateTime dtParse = val;
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                // The value goes through its string form, so parsing uses the current culture.
                if (DateTime.TryParse(Conv.FStr(obj), out dtParse) == true)
                {
                    // Strings that parse to 1/1/0001 are treated as unset and return the default.
                    if (dtParse != new DateTime(1, 1, 1)) return dtParse;
                    else return val;
                }
                else return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static bool FBool(object obj)
        {
            return FBool(obj, Conv.DEFVALUE_BOOLEAN());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static bool FBool(object obj, bool val)
        {
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                // Only the text "TRUE" or "FALSE", ignoring case, is recognised; 1, 0 or "Y"
                // return the default.
                if (obj.ToString().ToUpper() == "TRUE")
                {
                    return true;
                }
                else if (obj.ToString().ToUpper() == "FALSE")
                {
                    return false;
                }
                else
                {
                    return val;
                }
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static byte FByt(object obj)
        {
            return FByt(obj, Conv.DEFVALUE_BYTE());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static byte FByt(object obj, byte val)
        {
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                if (Misc.IsNumeric(obj))
                    return Convert.ToByte(obj is string ? Convert.ToDouble(obj) : obj);
                else return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static short FSho(object obj)
        {
            return FSho(obj, Conv.DEFVALUE_SHORT());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static short FSho(object obj, short val)
        {
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                if (Misc.IsNumeric(obj))
                    return Convert.ToInt16(obj is string ? Convert.ToDouble(obj) : obj);
                else return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static int FInt(object obj)
        {
            return FInt(obj, Conv.DEFVALUE_INTEGER());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static int FInt(object obj, int val)
        {
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                if (Misc.IsNumeric(obj))
                    return Convert.ToInt32(obj is string ? Convert.ToDouble(obj) : obj);
                else if (obj.GetType().IsEnum == true)
                    return Convert.ToInt32(obj);
                else return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static long FLng(object obj)
        {
            return FLng(obj, Conv.DEFVALUE_LONG());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static long FLng(object obj, long val)
        {
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                if (Misc.IsNumeric(obj))
                    return Convert.ToInt64(obj is string ? Convert.ToDouble(obj) : obj);
                else return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static decimal FDec(object obj)
        {
            return FDec(obj, Conv.DEFVALUE_DECIMAL());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static decimal FDec(object obj, decimal val)
        {
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                if (Misc.IsNumeric(obj))
                    return Convert.ToDecimal(obj);
                else return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [null]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static Guid FGuid(object obj)
        {
            return FGuid(obj, Conv.DEFVALUE_GUID());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Object or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static Guid FGuid(object obj, Guid val)
        {
            //if its not DBNull
            if (obj != null && obj.GetType() != typeof(DBNull))
            {
                Guid objGUID;

                // A Guid in any format TryParse accepts is read; anything else returns the
                // default.
                if (Guid.TryParse(obj.ToString(), out objGUID) == true)
                    return objGUID;
                else
                    return val;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Type coercion to convert and parse objects with default value provided [Conv.DEF_ENUM()]
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="Type">Data/Type to coarce.</param>
        /// <returns>Converted Object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static Enum FEnum(object obj, Type Type)
        {
            return FEnum(obj, Type, Conv.DEF_ENUM());
        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="Type">Data/Type to coarce.</param>
        /// <param name="val">Default Value to return if type coercion is not possible.</param>
        /// <returns>Converted Enumeration or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// </remarks>
        public static Enum FEnum(object obj, Type Type, Enum val)
        {
            //conversion result
            Object objEnum;

            //if null or <empty> return value
            if (obj == null) return val;

            //if its DBNull return value
            if (obj.GetType() == typeof(DBNull)) return val;


            //try to convert
            string strMember = obj.ToString();

            //if value is defined in enumeration
            if (Enum.IsDefined(Type, strMember) == true)
            {
                objEnum = Enum.Parse(Type, strMember);
            }
            else
            {
                objEnum = val;
            }

            return (Enum)objEnum;

        }

        /// <summary>
        /// Type coercion to convert and parse objects.
        /// </summary>
        /// <param name="obj">Object to Convert.</param>
        /// <param name="Type">Data/Type to coarce.</param>
        /// <param name="val">Default Value (string) to return if type coercion is not possible.</param>
        /// <returns>Converted Enumeration or [val] if type coercion was not possible.</returns>
        /// <remarks>
        /// If default value is not provided and not DEFAULT object.
        /// </remarks>
        public static Enum FEnum(object obj, Type Type, string val)
        {
            //conversion result
            Object objEnum;

            //if value is defined in enumeration
            if (Enum.IsDefined(Type, val) == true)
            {
                objEnum = Enum.Parse(Type, val);
            }

                //otherwise use default
            else if (Enum.IsDefined(Type, 0) == true)
            {
                objEnum = Enum.Parse(Type, "0");
            }
            else
            {
                //throw an error
                throw new Exception("Enum [" + Type.ToString() + "] does not have the default member: [0]");
            }


            //if obj is nothing exit not converting
            if (obj == null) return (Enum)objEnum;

            //if its DBNull exit not converting
            if (obj.GetType() == typeof(DBNull)) return (Enum)objEnum;


            //try to convert
            string strMember = obj.ToString();

            try
            {
                // Enum.Parse accepts any numeric string, even one that is not a defined member, so
                // "99" yields an enum holding 99.
                objEnum = Enum.Parse(Type, strMember);
                return (Enum)objEnum;
            }
            catch (Exception)
            {
                return (Enum)objEnum;
            }

        }

        /// <summary>
        /// Extended coercion functions to support database type coercion.
        /// </summary>
        /// <remarks>
        /// Some basic conversions for the main DataBase types supported by ADO
        /// </remarks>
        [Obsolete("SLIM.Utils.Conv.ADODBType2Type is obsolete, and will be removed on next major PLT version")]
        public static Type ADODBType2Type(object objAdoType)
        {
            // The numbers are ADO data type codes. Unknown codes and non-numeric input, which FInt
            // maps to 0, give System.Object.
            switch (FInt(objAdoType))
            {
                case 130: return Type.GetType("System.String"); //DBTypeEnum.adWChar:
                case 202: return Type.GetType("System.String"); //DBTypeEnum.adVarWChar:
                case 139: return Type.GetType("System.Int64"); //DBTypeEnum.adVarNumeric:
                case 12: return Type.GetType("System.Object"); //DBTypeEnum.adVariant:
                case 200: return Type.GetType("System.String"); //DBTypeEnum.adVarChar:
                case 204: return Type.GetType("System.Object"); //DBTypeEnum.adVarBinary:
                case 132: return Type.GetType("System.Object"); //DBTypeEnum.adUserDefined:
                case 17: return Type.GetType("System.Byte"); //DBTypeEnum.adUnsignedTinyInt:
                case 18: return Type.GetType("System.Int16"); //DBTypeEnum.adUnsignedSmallInt:
                case 19: return Type.GetType("System.Int32"); //DBTypeEnum.adUnsignedInt:
                case 21: return Type.GetType("System.Int64"); //DBTypeEnum.adUnsignedBigInt:
                case 16: return Type.GetType("System.Byte"); //DBTypeEnum.adTinyInt:
                case 2: return Type.GetType("System.Int16"); //DBTypeEnum.adSmallInt:
                case 4: return Type.GetType("System.Single"); //DBTypeEnum.adSingle:
                case 138: return Type.GetType("System.Object"); //DBTypeEnum.adPropVariant:
                case 131: return Type.GetType("System.Double"); //DBTypeEnum.adNumeric:
                case 203: return Type.GetType("System.String"); //DBTypeEnum.adLongVarWChar:
                case 201: return Type.GetType("System.String"); //DBTypeEnum.adLongVarChar:
                case 205: return Type.GetType("System.Object"); //DBTypeEnum.ADODB.adLongVarBinary:
                case 13: return Type.GetType("System.Object"); //DBTypeEnum.adIUnknown:
                case 3: return Type.GetType("System.Int32"); //DBTypeEnum.adInteger:
                case 9: return Type.GetType("System.Object"); //DBTypeEnum.adIDispatch:
                case 72: return Type.GetType("System.Guid"); //DBTypeEnum.adGUID:
                case 64: return Type.GetType("System.DateTime"); //DBTypeEnum.adFileTime:
                case 10: return Type.GetType("System.Object"); //DBTypeEnum.adError:
                case 0: return Type.GetType("System.Object"); //DBTypeEnum.adEmpty:
                case 5: return Type.GetType("System.Double"); //DBTypeEnum.adDouble:
                case 14: return Type.GetType("System.Decimal"); //DBTypeEnum.adDecimal:
                case 135: return Type.GetType("System.DateTime"); //DBTypeEnum.adDBTimeStamp:
                case 134: return Type.GetType("System.DateTime"); //DBTypeEnum.adDBTime:
                case 133: return Type.GetType("System.DateTime"); //DBTypeEnum.adDBDate:
                case 7: return Type.GetType("System.DateTime"); //DBTypeEnum.adDate:
                case 6: return Type.GetType("System.Decimal"); //DBTypeEnum.adCurrency:
                case 129: return Type.GetType("System.String"); //DBTypeEnum.adChar:
                case 136: return Type.GetType("System.Object"); //DBTypeEnum.ADODB.adChapter:
                case 8: return Type.GetType("System.Object"); //DBTypeEnum.adBSTR:
                case 11: return Type.GetType("System.Boolean"); //DBTypeEnum.adBoolean:
                case 128: return Type.GetType("System.Object"); //DBTypeEnum.ADODB.adBinary:
                case 20: return Type.GetType("System.Int64"); //DBTypeEnum.adBigInt:
                case 8192: return Type.GetType("System.Object"); //DBTypeEnum.adArray:
                default: return Type.GetType("System.Object");
            }
        }

        /// <summary>
        /// Generates a new sequential id (guid).
        /// </summary>
        /// <returns>Guid.</returns>
        /// <remarks>
        /// A guid has 16 bytes; UuidCreateSequential fills the guid passed by reference.
        /// </remarks>
        public static Guid NewSequentialID()
        {
            // UuidCreateSequential fills the Guid in place. Its return status is not checked, so
            // on failure the result may stay Guid.Empty.
            Guid objGuid = Guid.Empty;

            NativeMethods.UuidCreateSequential(ref objGuid);
            return objGuid;
        }

        /// <summary>
        /// Type conversion from byte array to string.
        /// </summary>
        /// <param name="arrBytes">byte[]</param>
        /// <returns>Hexstring of byte array.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static string BytesToHexString(byte[] arrBytes)
        {
            StringBuilder strRet = new StringBuilder();

            for (int i = 0; i <= arrBytes.Length - 1; i++)
            {
                // The format "x" writes single digits without padding, for example 10 becomes "a"
                // and is padded to "0a" below. The output is lower-case, two characters per byte.
                string strTmp = arrBytes[i].ToString("x");

                //only one hex character is generated (i.e. 0 to F)
                if (strTmp.Length == 1)
                {
                    //fill in zero before
                    strTmp = "0" + strTmp;
                }

                strRet.Append(strTmp);
            }

            //return
            return strRet.ToString();
        }

        /// <summary>
        /// Type conversion from Hexstring to byte array.
        /// </summary>
        /// <param name="strBytes">Hexstring of a byte array.</param>
        /// <returns>byte[] object.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static byte[] HexStringToBytes(string strBytes)
        {
            //Get the ArraySize
            int intSize = Convert.ToInt32(strBytes.Length / 2.0);
            // intSize bytes are allocated. For an odd length, for example 5 characters, 2.5 rounds
            // to even as 2, so the last character is ignored; 7 characters round to 4 and
            // Substring throws.
            byte[] arrBytes = new byte[intSize - 1 + 1];
            for (int intIndex = 0; intIndex <= intSize - 1; intIndex++)
            {
                //substring each 2 digits
                string strTmp = strBytes.Substring(intIndex * 2, 2);
                //get the value for each one  using hexstring values
                int Ihex1 = int.Parse(strTmp.Substring(0, 1), System.Globalization.NumberStyles.AllowHexSpecifier);
                // Each pair is read as high nibble times 16 plus low nibble, for example "1f" is
                // 1*16+15=31. A non-hex character throws FormatException.
                int Ihex2 = int.Parse(strTmp.Substring(1, 1), System.Globalization.NumberStyles.AllowHexSpecifier);
                //repopulate the array using the converted data
                byte bRet = Convert.ToByte((Ihex1 * 16) + Ihex2);

                arrBytes[intIndex] = bRet;
            }
            return arrBytes;
        }

        /// <summary>
        /// Converts a string to a double (i.e. 150,123.22 becomes 150123,22 or as required).
        /// </summary>
        /// <param name="strNumber">Number</param>
        /// <param name="intNDec">Number of decimal places that should be truncated.</param>
        /// <param name="blnHasDecSep">if strNumber contains decimal separator (needed) e.g. 123,45.234 : True : 123456,234.</param>
        /// <param name="strThousandSep">Thousand separator (comma) e.g 123,45.234 : ".".</param>
        /// <returns>Value in Double format.</returns>
        /// <remarks>
        /// </remarks>
        public static double ParseDouble(string strNumber, int intNDec = 2, bool blnHasDecSep = false, string strThousandSep = ",")
        {
            //normalise the input
            strNumber = Conv.FStr(strNumber);

            if (strNumber.Length == 0) return 0.0;

            //remove thousand separator
            if (strThousandSep.Length > 0) strNumber = Strs.Replace(strNumber, strThousandSep, "", 0);

            //pad with zeros after the sign so that the whole part has a digit ("-5" becomes "-005")
            string strSign = strNumber.StartsWith("-") ? "-" : "";
            strNumber = strSign + Strs.LPad(strNumber.Substring(strSign.Length), '0', intNDec + (blnHasDecSep ? 2 : 1));

            //get fractional part
            string strDec = "0"; //default zero
            // The last intNDec characters are taken as the fraction. With the defaults,
            // "150,12322" loses its commas, and "15012322" splits into "150123" and "22", giving
            // 150123.22.
            if (intNDec != 0) strDec = Strs.SubString(strNumber, strNumber.Length - intNDec, intNDec);

            //get non fractional part
            string strNoDec = "";
            // When a separator is present, one more character before the fraction is skipped as
            // the separator, so its actual symbol does not matter.
            if (blnHasDecSep == true) strNoDec = Strs.SubString(strNumber, 0, strNumber.Length - intNDec - 1);
            else strNoDec = Strs.SubString(strNumber, 0, strNumber.Length - intNDec);

            //convert the non dec part
            double dblNoDec = Convert.ToDouble(strNoDec);

            //create the double using 10 to the power of number of decimal places
            if (Convert.ToDouble(strDec) != 0)
                dblNoDec = dblNoDec + (strNoDec.StartsWith("-") ? -1 : 1) * (Convert.ToDouble(strDec) / Convert.ToDouble("1" + Strs.Replicate("0", intNDec)));

            //return
            return dblNoDec;
        }

        /// <summary>
        /// Gets the default value using type coercion rules
        /// </summary>
        /// <param name="T">To generic class to check default value.</param>
        /// <returns>Object with result.</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static Object GetDefaultValue(Type T)
        {
            var typeInfo = IntrospectionExtensions.GetTypeInfo(T);
            // Value types get their zero instance; reference types get null. This differs from
            // DEFVALUE, which uses 1900-01-01 and an empty string.
            if (typeInfo.IsValueType)
            {
                //create a temporary instance of T
                return Activator.CreateInstance(T);
            }
            else
            {
                return null;
            }


        }



        /// <summary>
        /// Converts a type to a string.
        /// </summary>
        /// <param name="Type">Type of the object.</param>
        /// <returns>Type as string represented in a format of the object FullName.</returns>
        /// <remarks>
        /// </remarks>
        public static string Type2String(Type Type)
        {
            return Type.ToString();
        }

        /// <summary>
        /// Converts a string to a type.
        /// </summary>
        /// <param name="Type">Type as string represented in a format of the object FullName.</param>
        /// <returns>Type</returns>
        /// <remarks>
        /// </remarks>
        public static Type String2Type(string Type)
        {
            switch (Type)
            {
                case "System.String":
                case "System.Char":
                case "String":
                    return typeof(System.String);
                case "System.Double":
                case "System.Currency":
                case "Double":
                    return typeof(double);
                case "System.Single":
                case "Single":
                    return typeof(float);
                case "System.DateTime":
                case "System.Date":
                case "Date":
                    return typeof(DateTime);
                case "System.Boolean":
                case "Boolean":
                    return typeof(bool);
                case "System.Byte":
                case "Byte":
                    return typeof(byte);
                case "System.Int16":
                // "Int16" and "Integer" map to int, and the Int64 names map to long.
                // These names and the default of string do not round-trip with Type2String.
                case "Integer":
                case "Int16":
                case "System.Int32":
                case "Int32":
                    return typeof(int);
                case "System.Int64":
                case "Int64":
                    return typeof(long);
                case "System.Guid":
                case "Guid":
                    return typeof(Guid);

                default:
                    return typeof(string);
            }
        }


    }//end of class
}//end of namespace
