using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using SOLRITO.Utils.Globalization;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Utility methods for the Reflection classes.
    /// </summary>
    public static class Reflection
    {
        /// <summary>
        /// Get an assembly given a partial name of the assembly [i.e. the name can be LIKE]
        /// </summary>
        /// <param name="strAssemblyName">Partial name of the assembly</param>
        /// <returns>An assembly object</returns>
        public static Assembly GetAssy(string strAssemblyName, string strNamespace)
        {
            // Only assemblies referenced by this library are searched, not everything loaded in
            // the process. The first whose full name starts with the text wins (case-sensitive),
            // so with several matches the order of the reference list decides.
            AssemblyName[] pAssys_Names = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
            foreach (AssemblyName pAssy_Name in pAssys_Names)
            {
                if (pAssy_Name.FullName.StartsWith(strAssemblyName))
                {
                    return Assembly.Load(pAssy_Name);
                }
            }
            // Null when no referenced assembly name starts with the given text.
            return null;
        }

        /// <summary>
        /// Dot notation walks nested types. For namespace "App.Model" and type name "Order.Status",
        /// the method resolves "App.Model.Order", then the type "Status" nested inside it.
        /// </summary>
        public static Type GetType(Assembly pAssy, string strNamespace, string strTypeName)
        {
            Type t = null;

            /* Dot notation is used to get to the object that defined the Enum/Nested Class */
            string[] strElems = strTypeName.Split('.');
            // Split on a non-null string always yields at least one element, so the first element
            // is always looked up here.
            if (strElems.Length > 0)
            {
                strNamespace = Conv.FStr(strNamespace);
                // With an empty namespace, the first element must already be the full type name.
                if (strNamespace.Length > 0)
                    t = pAssy.GetType(strNamespace + "." + strElems[0]);
                else
                    t = pAssy.GetType(strElems[0]);
            }
            // Each later element is searched among the public and non-public nested types.
            for (int i = 1; i < strElems.Length; i++)
                t = t.GetNestedType(strElems[i], BindingFlags.Public | BindingFlags.NonPublic);
            return t;
        }

        /// <summary>
        /// Create an object instance of the TYPE passed in, passing parameters into the constructor
        /// </summary>
        public static object CreateObjectInstance(Type pType, params object[] args)
        {
            // The params form turns a call with no extra arguments into an empty array, which
            // selects the parameterless constructor.
            if (args.Count() > 0)
                return Activator.CreateInstance(pType, args);
            else
                return Activator.CreateInstance(pType);
        }
        
        /// <summary>
        /// Create an object instance of the class name passed in, passing parameters into the constructor
        /// </summary>
        public static object CreateObjectInstance(Assembly pAssy, string strNamespace, string strTypeName, params object[] parameters)
        {
            // Public constructors are tried in reflection order, and the first that runs without
            // throwing wins. An exception thrown inside a constructor body is swallowed the same
            // way as a signature mismatch, and null is returned when none succeeds.
            foreach (var ctor in GetType(pAssy, strNamespace, strTypeName).GetConstructors())
            {
                try
                {
                    return ctor.Invoke(parameters); 
                }
                catch
                {
                    continue;
                }
            }
            return null;
        }
    
        /// <summary>
        /// BaseType must be an open generic with one type parameter. For example,
        /// typeof(List&lt;&gt;) with typeof(int) builds List&lt;int&gt;, then calls the constructor
        /// that matches args.
        /// </summary>
        public static object CreateObjectInstance(Type BaseType, Type GenericType, params object[] args)
        {
            var arrGenType = new Type[] { GenericType };
            Type BaseTypeGeneric = BaseType.MakeGenericType(arrGenType);
            object[] arrArgs = args.ToArray();
            return Activator.CreateInstance(BaseTypeGeneric, arrArgs);
        }
        
        /// <summary>
        /// Create an object instance of the class name passed in, no parameters are passed into the constructor. The DLL is loaded from the folder of the path passed in.
        /// </summary>
        public static object CreateObjectInstance(string strDllName, string strClassName, string strFolderDLL, bool blnAddClassPrefix = true, bool blnIgnoreError = true)
        {
            string strDLLNameOnly;
            string strClassFullName;
            
            // With no class name, strDllName carries the full class name and the file name comes
            // from it. "Sales.Orders.Invoice" loads "Sales.Orders.dll", because the last segment
            // is stripped as if it were an extension.
            if (string.IsNullOrEmpty(strClassName))
            {
                strDLLNameOnly = Path.GetFileNameWithoutExtension(strDllName) + ".dll";
                strClassFullName = strDllName;
            }
            else
            {
                // With a class name, strDllName is the file name without ".dll". "Sales.Orders"
                // plus "Invoice" gives "Sales.Orders.Invoice" when the prefix flag is set;
                // otherwise strClassName must already be fully qualified.
                strDLLNameOnly = strDllName + ".dll";
                strClassFullName = strClassName;
                if (blnAddClassPrefix)
                    strClassFullName = strDllName + "." + strClassName;
            }
            strFolderDLL = Conv.FStr(strFolderDLL);
            if (strFolderDLL.Length == 0)
                throw new Exception(string.Format(UserMsg.RES_CHK_FIELD_EMPTY, UserMsg.RES_DLL_FOLDER));
            // GetDirectoryName keeps only the folder part, so strFolderDLL is expected to be a
            // path to a file inside that folder. A bare folder path without a trailing separator
            // resolves to its parent: "C:\App\bin" gives "C:\App".
            var strDLLPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strFolderDLL), strDLLNameOnly);
            if (!File.Exists(strDLLPath))
                throw new Exception(string.Format(UserMsg.RES_CHK_FILE_NOT_EXISTS, strDLLPath));
                
            // Load failures such as a bad image happen outside the try below, so they propagate
            // whatever blnIgnoreError says.
            var vAssy = Assembly.LoadFrom(strDLLPath);
            try
            {
                return CreateObjectInstance(vAssy, strClassFullName, blnIgnoreError);
            }
            catch (Exception e)
            {
                if (!blnIgnoreError)
                    throw e;
                else
                    return null;
            }
        }
        
        /// <summary>
        /// Create an object instance of the class name passed in, no parameters are passed into the constructor
        /// </summary>
        public static object CreateObjectInstance(Assembly pAssy, string strClassName, bool blnIgnoreError = true)
        {
            try
            {
                // Assembly.CreateInstance returns null when no type has that exact, case-sensitive
                // name. Only exceptions, for example from the constructor, are governed by the
                // flag.
                return pAssy.CreateInstance(strClassName);
            }
            catch (Exception e)
            {
                if (!blnIgnoreError)
                    throw e;
                else
                    return null;
            }
        }

        public static object CreateEnumInstance(string strDllName, string strFolderDLL, string strEnumName, string strEnumValue, bool blnIgnoreError = false)
        {
            string strDLLNameOnly = Path.GetFileNameWithoutExtension(strDllName) + ".dll";

            strFolderDLL = Conv.FStr(strFolderDLL);
            if (strFolderDLL.Length == 0)
                throw new Exception(string.Format(UserMsg.RES_CHK_FIELD_EMPTY, UserMsg.RES_DLL_FOLDER));

            // Same path rule as CreateObjectInstance: the extension of strDllName is replaced by
            // ".dll", and the folder is taken from the path in strFolderDLL.
            var strDLLPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strFolderDLL), strDLLNameOnly);
            if (!File.Exists(strDLLPath))
                throw new Exception(string.Format(UserMsg.RES_CHK_FILE_NOT_EXISTS, strDLLPath));
            Assembly assy = Assembly.LoadFrom(strDLLPath);
            return CreateEnumInstance(assy, strEnumName, strEnumValue, blnIgnoreError);
        }

        public static object CreateEnumInstance(Assembly pAssy, string strEnumName, string strEnumValue, bool blnIgnoreError = false)
        {
            strEnumName = Conv.FStr(strEnumName);
            if (pAssy == null)
                throw new Exception(string.Format(UserMsg.RES_CHK_PARAM_NOT_SUPPLIED, "Assembly"));
            if (strEnumName.Length == 0)
                throw new Exception(string.Format(UserMsg.RES_CHK_PARAM_NOT_SUPPLIED, "EnumName"));

            // The match is by simple name across every namespace, and the first enum found wins.
            // GetTypes throws if any type in the assembly fails to load, regardless of
            // blnIgnoreError.
            Type pEnumType = pAssy.GetTypes().Where(x => x.IsEnum & x.Name == strEnumName).FirstOrDefault();
            if (pEnumType == null)
            {
                if (!blnIgnoreError)
                    throw new Exception(string.Format(UserMsg.RES_CHK_COULD_NOT_LOAD_ENUM_FROM_ASSY, strEnumName, pAssy.FullName));
                else
                    return null;
            }

            return CreateEnumInstance(pEnumType, strEnumValue, blnIgnoreError);
        }

        public static object CreateEnumInstance(Type pEnumType, string strEnumValue, bool blnIgnoreError = false)
        {
            strEnumValue = Conv.FStr(strEnumValue);
            // An empty value throws even when errors are to be ignored.
            if (strEnumValue.Length == 0)
                throw new Exception(string.Format(UserMsg.RES_CHK_PARAM_NOT_SUPPLIED, "EnumValue"));

            try
            {
                // Enum.Parse is case-sensitive and also accepts comma-separated names ("Read,
                // Write") and numeric text. A number such as "42" parses even when no member has
                // that value.
                return Enum.Parse(pEnumType, strEnumValue);
            }
            catch (Exception ex)
            {
                if (!blnIgnoreError)
                    throw new Exception(string.Format(UserMsg.RES_CHK_ENUM_NO_ENUMVALUE, pEnumType.Name, strEnumValue));
                else
                    return null;
            }
        }

        public static IEnumerable<T> GetEnumValues<T>()
        {
            // Enum.GetValues returns a T[] at run time, so the cast holds when T is the enum
            // itself. A non-enum T makes GetValues throw ArgumentException.
            return (IEnumerable<T>)Enum.GetValues(typeof(T));
        }

        public static object GetEnum(Assembly pAssy, string strNamespace, string strTypeName, string strEnumValue)
        {
            // Enum members are public static fields, which is why GetValue takes null.
            // strEnumValue must match the member name exactly.
            return GetType(pAssy, strNamespace, strTypeName).GetField(strEnumValue).GetValue(null);
        }

        /// <summary>
        /// Get the DisplayName Attribute value of an enum. If the atribute does not exist, then the name of the enum is returned. 
        /// </summary>
        /// <param name="pGenericEnum">The enum.</param>
        public static string GetDisplayName(this Enum pGenericEnum)
        {
            // A value that is not a single defined member, such as combined flags "A, B" or an
            // undefined number "7", finds no member, and its ToString text is returned.
            var arrMemberInfo = pGenericEnum.GetType().GetMember(pGenericEnum.ToString());
            if ((arrMemberInfo != null) && arrMemberInfo.Length > 0)
            {
                // Only DisplayAttribute is read. If the attribute is present but its Name is not
                // set, null is returned instead of the member name.
                var arrAttr = arrMemberInfo[0].GetCustomAttributes(typeof(DisplayAttribute), false);
                if ((arrAttr != null) && arrAttr.Count() > 0)
                    return ((DisplayAttribute)arrAttr.ElementAt(0)).Name;
            }
            return pGenericEnum.ToString();
        }

        public static bool IsAssignableFrom(Type TypeOrg, Type TypeDest)
        {
            // Return true if any TypeOrg object can be assigned to a TypeDest Object
            return TypeDest.IsAssignableFrom(TypeOrg);
        }

        /// <summary>
        /// CheckType and each of its base classes are compared by generic definition. For
        /// GenericType typeof(List&lt;&gt;), a class deriving from List&lt;int&gt; gives true.
        /// Interfaces are not inspected.
        /// </summary>
        public static bool IsSubclassOfGeneric(Type GenericType, Type CheckType)
        {
            while (CheckType != null && CheckType != typeof(object))
            {
                var cur = CheckType.IsGenericType ? CheckType.GetGenericTypeDefinition() : CheckType;
                if (GenericType == cur)
                {
                    return true;
                }
                CheckType = CheckType.BaseType;
            }
            return false;
        }

        /// <summary>
        /// The answer is about the runtime value. Null and any reference-type instance give true. A
        /// boxed int? with a value arrives as a plain int and gives false.
        /// </summary>
        public static bool IsNullable(object obj)
        {
            if (obj == null) return true;
            Type objType = obj.GetType();
            if (!objType.IsValueType) return true;
            if (Nullable.GetUnderlyingType(objType) != null) return true;
            return false;
        }

        /// <summary>
        /// Return TRUE if the object variable passed in is a Numeric Type
        /// </summary>
        /// <param name="obj">Object variable holding a value</param>
        /// <returns>True/False</returns>
        public static bool IsNumericInstType(object obj)
        {
            if (obj == null) return false;
            return IsNumericType(obj.GetType());
        }

        /// <summary>
        /// Return TRUE if the object type passed in is a Numeric Type
        /// </summary>
        /// <param name="obj">Type variable</param>
        /// <returns>True/False</returns>
        public static bool IsNumericType(Type pType)
        {
            if (pType == null) return false;
            // An enum reports the TypeCode of its underlying type, so enums count as numeric.
            // Char, bool and Nullable<T> (TypeCode.Object) do not.
            TypeCode tc = Type.GetTypeCode(pType);
            switch (tc)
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
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the assembly's name, e.g., "SLIM.Utils.v8"
        /// </summary>
        public static string GetCurrentAssemblyName()
        {
            // GetExecutingAssembly is this library, not the application that calls it.
            return Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Returns the version of the currently running system, e.g., "8.0.0.17"
        /// </summary>
        public static string GetCurrentAssemblyVersion()
        {
            // This library's version, not the calling application's.
            return (Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }

        /// <summary>
        /// Returns the name of the currently running method.
        /// </summary>
        public static string GetCurrentMethodName(bool blnIncludeClass = false, int intStackFranme = 1)
        {
            // Frame 1 skips this method and names its caller. JIT inlining in optimized builds can
            // shift which method sits at a given depth.
            StackFrame CallStack = new StackFrame(intStackFranme);
            return CallStack.GetMethod().Name;
        }
        
        /// <summary>
        /// Load a TEXT Resource from the application assembly.
        /// </summary>
        /// <param name="Resource">Name of the resource.</param>
        /// <returns>Contents of the resource.</returns>
        public static string LoadStringResource(string Resource)
        {
            try
            {
                // The name is the manifest resource name, which usually includes the default
                // namespace and folder, e.g. "SLIM.Utils.Scripts.Init.sql".
                return LoadStringResource(Assembly.GetExecutingAssembly(), Resource);
            }
            catch (Exception e)
            {
                throw new Exception("Error reading resource [" + Resource + "] from assembly.", e);
            }
        }

        /// <summary>
        /// Load a TEXT Resource from any assembly.
        /// </summary>
        /// <param name="Assembly">The source assembly containing the resource.</param>
        /// <param name="Resource">The name of the resource.</param>
        /// <returns>The resource contents.</returns>
        public static string LoadStringResource(Assembly Assembly, string Resource)
        {
            try
            {
                // An unknown name makes GetManifestResourceStream return null, and the
                // StreamReader constructor then throws. That exception is wrapped below.
                return new StreamReader(Assembly.GetManifestResourceStream(Resource)).ReadToEnd();
            }
            catch (Exception e)
            {
                throw new Exception("Error reading resource [" + Resource + "] from assembly.", e);
            }
        }

        /// <summary>
        /// Set a value to an object's property, or to an object's property of a property.
        /// </summary>
        /// <param name="obj">Object to set the property value in</param>
        /// <param name="strPropNameFQN">Name of the object property. IT MIGHT BE A FULLY QUALIFIED DOT NOTATION NAME</param>
        /// <param name="objVal">Value to be of that property</param>
        /// <param name="blnPropIsScalar">If TRUE, then the value being assigned to the property is a string to be converted to the target type.</param>
        public static void SetObjPropertyValue(object obj, string strPropNameFQN, object objVal, bool blnPropIsScalar, bool blnIgnoreError = false)
        {
            if (obj == null)
                throw new ArgumentException("Object was not supplied.");
            if (strPropNameFQN.Length == 0)
                throw new ArgumentException("Property Name was not supplied.");
            Type pType = obj.GetType();
            // The dot path is walked one segment at a time. "Customer.Address.City" reads
            // Customer, then Address, and sets City on the Address object.
            List<string> arrProps = Strs.Split2List(strPropNameFQN, ".", -1, false);
            try
            {
                for (int i = 0; i <= arrProps.Count - 1; i++)
                {
                    string strPropName = arrProps[i];
                    bool blnPropFound = false;
                    int intIndexProp = -1;
                    // Names are compared case-insensitively. If two properties differ only by
                    // case, the first one in GetProperties order is used.
                    PropertyInfo[] pObjProps = obj.GetType().GetProperties();
                    string strPropFound = "";
                    for (intIndexProp = 0; intIndexProp <= pObjProps.GetLength(0) - 1; intIndexProp++)
                    {
                        if (pObjProps[intIndexProp].Name.ToUpper() == strPropName.ToUpper())
                        {
                            strPropFound = pObjProps[intIndexProp].Name;
                            blnPropFound = true;
                            break;
                        }
                    }

                    if (!blnPropFound && !blnIgnoreError)
                        throw new Exception(string.Format("Object [{0}], does not have a Property [{1}].", pType.Name, strPropName));
                    // With blnIgnoreError, a missing segment ends the walk silently and nothing is
                    // set.
                    if (!blnPropFound)
                        break;

                    // Intermediate segments replace obj with the property value. When that value
                    // is a struct, it is a boxed copy, so the final set does not reach the parent
                    // object.
                    if (i < arrProps.Count - 1)
                        obj = pObjProps[intIndexProp].GetValue(obj);
                    else
                    {
                        if (blnPropIsScalar)
                        {
                            var pPropType = obj.GetType().GetProperty(strPropFound).PropertyType;
                            // Scalar input is converted to the property's declared type before
                            // assignment; otherwise objVal must already be assignable.
                            objVal = Conv.FGeneric(objVal, pPropType);
                        }
                        pObjProps[intIndexProp].SetValue(obj, objVal, null); 
                    }
                    
                    // This check only matters for intermediate segments. After the last
                    // assignment, obj is still the owning object.
                    if (obj == null)
                    {
                        if (blnIgnoreError)
                            break;
                        else
                            throw new Exception(string.Format("Object [{0}], Property [{1}], is nothing.", pType.Name, strPropName));
                    }
                }
            }
            catch (Exception e) 
            {
                // Every failure ends up with this message, including the ones raised above and
                // failures from getters, setters or conversion. blnIgnoreError only covers missing
                // or null segments.
                throw new Exception(string.Format("Error setting object [{0}], Property [{1}], with value [{2}].", pType.Name, strPropNameFQN, objVal.ToString()));
            }
        }

        /// <summary>
        /// Set an Object's named Property to some value.
        /// </summary>
        /// <param name="obj">An object variable</param>
        /// <param name="strPropName">Name of Property</param>
        /// <param name="objVal">Value</param>
        /// <param name="blnIgnoreMissingField">If TRUE, then no error if the object does not have the property name.</param>
        public static void SetObjPropertyClassValue(object obj, string strPropName, object objVal, bool blnIgnoreMissingField = false)
        {
            if (obj == null)
                throw new ArgumentException("Object was not supplied.");
            if (strPropName.Length == 0)
                throw new ArgumentException("Property Name was not supplied.");
            Type pType = obj.GetType();
            try
            {
                /* Get the property from the object in any case combination */
                PropertyInfo[] pObjProps = obj.GetType().GetProperties();
                // Case-insensitive match, and the value is assigned as is with no conversion. A
                // missing property with blnIgnoreMissingField set returns silently.
                for (int i = 0; i <= pObjProps.GetLength(0) - 1; i++)
                {
                    if (pObjProps[i].Name.ToUpper() == strPropName.ToUpper())
                    {
                        string strObjName_Org = pObjProps[i].Name;
                        var pPropType = obj.GetType().GetProperty(strObjName_Org).PropertyType;
                        pObjProps[i].SetValue(obj, objVal, null);
                        return;
                    }
                }
                if (!blnIgnoreMissingField)
                    throw new Exception(string.Format("Object [{0}], does not have a Property [{1}].", pType.Name, strPropName));
            }
            catch (Exception e)
            {
                // Also catches the missing-property exception raised just above, so callers only
                // ever see this message.
                throw new Exception(string.Format("Error setting object [{0}], Property [{1}], with value [{2}].", pType.Name, strPropName, objVal.ToString()));
            }
        }

        /// <summary>
        /// Get an Object's property value. 
        /// </summary>
        /// <param name="obj">An object variable</param>
        /// <param name="strPropName">Name of Property</param>
        /// <param name="blnIgnoreMissingField">If TRUE, then no error if the object does not have the property name. RETURNS NOTHING.</param>
        /// <returns>A value of the Object.</returns>
        public static object GetObjPropertyValue(object obj, string strPropName, bool blnIgnoreMissingField = false)
        {
            // Null is returned both for a missing property (with the flag set) and for a property
            // whose value is null, so callers cannot tell the two apart.
            strPropName = Conv.FStr(strPropName);
            if (obj == null)
                throw new ArgumentException("Object was not supplied.");
            if (strPropName.Length == 0)
                throw new ArgumentException("Property Name was not supplied.");
            Type pType = obj.GetType();
            try
            {
                PropertyInfo[] pObjProps = obj.GetType().GetProperties();
                for (int i = 0; i <= pObjProps.GetLength(0) - 1; i++)
                {
                    if (pObjProps[i].Name.ToUpper() == strPropName.ToUpper())
                    {
                        string strObjName_Org = pObjProps[i].Name;
                        return pObjProps[i].GetValue(obj, null);
                    }
                }
                if (!blnIgnoreMissingField)
                    throw new Exception(string.Format("Object [{0}], does not have a Property [{1}].", pType.Name, strPropName));
                else
                    return null;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Error getting object [{0}], Property [{1}].", pType.Name, strPropName));
            }
        }

        /// <summary>
        /// Public instance and static properties count, matched case-insensitively. obj must not be
        /// null.
        /// </summary>
        public static bool CheckObjPropertyExist(object obj, string strPropName)
        {
            PropertyInfo[] pObjProps = obj.GetType().GetProperties();
            for (int i = 0; i <= pObjProps.GetLength(0) - 1; i++)
            {
                if (pObjProps[i].Name.ToUpper() == strPropName.ToUpper())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Scalar means not a class other than string, not an indexer, and not an IList. Int,
        /// DateTime, enum and string give true; int[] and List&lt;T&gt; give false.
        /// </summary>
        public static bool CheckObjPropertyScalar(Type pType, string strPropName)
        {
            if (strPropName.Length == 0)
                throw new ArgumentException("Property Name was not supplied.");
            PropertyInfo[] pObjProps = pType.GetProperties();
            PropertyInfo myPropInfo = null;
            for (int i = 0; i <= pObjProps.GetLength(0) - 1; i++)
            {
                if (pObjProps[i].Name.ToUpper() == strPropName.ToUpper())
                {
                    myPropInfo = pType.GetProperty(pObjProps[i].Name);
                    break;
                }
            }
            if (myPropInfo == null)
                throw new Exception(string.Format("Class Type [{0}] does not have a Property [{1}].", pType.Name, strPropName));
            if (myPropInfo.PropertyType.IsClass && myPropInfo.PropertyType != typeof(string))
                return false;
            // Check for array property
            if (myPropInfo.GetIndexParameters().Length != 0)
                return false;
            // Check for IList Property
            if (typeof(IList).IsAssignableFrom(myPropInfo.PropertyType))
                return false;
            return true;
        }

        /// <summary>
        /// Indexers are not considered here. Arrays are classes, so they give false.
        /// </summary>
        public static bool CheckObjPropertyScalar(Type MyType)
        {
            // Check for class property
            if (MyType.IsClass && MyType != typeof(string))
                return false;
            // Check for IList Property
            if (typeof(IList).IsAssignableFrom(MyType))
                return false;

            return true;
        }

        /// <summary>
        /// Any value type counts as scalar, including enums, user structs and Nullable&lt;T&gt;.
        /// Among reference types, only string does.
        /// </summary>
        public static bool CheckTypeIsScalar(Type MyType)
        {
            if (MyType == null)
                throw new ArgumentException("Type was not supplied.");            
            if (MyType.IsValueType)
                return true;
            if (((IEnumerable<Type>)(new Type[] { 
                    typeof(string),
                    typeof(decimal),
                    typeof(DateTime),
                    typeof(DateTimeOffset),
                    typeof(TimeSpan),
                    typeof(Guid)
                })).Contains(MyType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A Nullable enum property gives false, because Nullable&lt;T&gt; itself is not an enum.
        /// </summary>
        public static bool CheckObjPropertyEnum(Type MyType, string strPropName)
        {
            if (strPropName.Length == 0)
                throw new ArgumentException("Property Name was not supplied.");
            PropertyInfo[] pObjProps = MyType.GetProperties();
            PropertyInfo myPropInfo = null;
            for (int i = 0; i <= pObjProps.GetLength(0) - 1; i++)
            {
                if (pObjProps[i].Name.ToUpper() == strPropName.ToUpper())
                {
                    myPropInfo = MyType.GetProperty(pObjProps[i].Name);
                    break;
                }
            }
            if (myPropInfo == null)
                throw new Exception(string.Format("Class Type [{0}] does not have a Property [{1}].", MyType.Name, strPropName));
            return myPropInfo.PropertyType.IsEnum;
        }

        /// <summary>
        /// Copy Scalar Properties from object to another object. The Class Type must be an exact match,
        /// since this routine utilizes the IDENTICAL Property Name. Properties that are objects are not copied.
        /// Properties that are arrays are not copied. These are filtered out where the datatype is a qualifier.
        /// Also it is possible to names properties to not copy. 
        /// </summary>
        public static void CopyObjScalarProps(object objSource, ref object objDest, List<string> lstFieldsToIgnore)
        {
            // Runtime types must be identical, so a derived instance is rejected even against its
            // base. Names in the ignore list must match exactly, case included, and the list must
            // not be null.
            if (objSource.GetType() != objDest.GetType())
                throw new ArgumentException("Source and Destination objects are not the same Type.");

            Type ObjClassType = objSource.GetType();
            PropertyInfo[] pObjProps = ObjClassType.GetProperties();
            for (int i = 0; i <= pObjProps.GetLength(0) - 1; i++)
            {
                string strPropName = pObjProps[i].Name;
                PropertyInfo myPropInfo = ObjClassType.GetProperty(strPropName);
                bool blnCopyProp = true;
                if (lstFieldsToIgnore.IndexOf(strPropName) != -1)
                    blnCopyProp = false;
                // Every scalar property not ignored must have a setter. Otherwise SetValue throws
                // partway, with earlier properties already copied.
                if (!SOLRITO.Utils.Reflection.CheckObjPropertyScalar(ObjClassType, strPropName))
                    blnCopyProp = false;

                if (blnCopyProp)
                {
                    object objVal = ObjClassType.GetProperty(strPropName).GetValue(objSource, null);
                    ObjClassType.GetProperty(strPropName).SetValue(objDest, objVal, null);
                }
            }
        }

        /// <summary>
        /// Compare Scalar Properties of one object  with another object. The Class Type must be an exact match,
        /// since this routine utilizes the IDENTICAL Property Name. 
        /// </summary>
        public static bool CompareObjScalarProps(object obj1, object obj2, ArrayList arrIgnoreProps)
        {
            if (obj1.GetType() != obj2.GetType())
                throw new ArgumentException("Source and Destination objects are not the same Type.");

            Type ObjClassType = obj1.GetType();            
            PropertyInfo[] pObjProps = ObjClassType.GetProperties();
            for (int i = 0; i <= pObjProps.GetLength(0) - 1; i++)
            {
                string strPropName = pObjProps[i].Name;
                PropertyInfo myPropInfo = ObjClassType.GetProperty(strPropName);
                bool blnCkeckProp = true;
                if (arrIgnoreProps.IndexOf(strPropName) != -1)
                    blnCkeckProp = false;

                if (!SOLRITO.Utils.Reflection.CheckObjPropertyScalar(ObjClassType, strPropName))
                    blnCkeckProp = false;

                if (blnCkeckProp)
                {
                    object objVal1 = ObjClassType.GetProperty(strPropName).GetValue(obj1, null);
                    object objVal2 = ObjClassType.GetProperty(strPropName).GetValue(obj2, null);
                    // object.Equals treats two nulls as equal, compares boxed values by value and
                    // strings by content. The first difference ends the loop.
                    if (!object.Equals(objVal1, objVal2))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gets an attribute value from a class, where the attribute is a class definition for an object.
        /// </summary>
        /// <param name="MyType">Type of the Class</param>
        /// <param name="MyAttrClassType">Attribute class type that has the custom properties to retrieve</param>
        /// <param name="strAttrName">Name of the Attribute to gather</param>
        /// <returns></returns>
        public static object GetClassAttribute(Type MyType, Type MyAttrClassType, string strAttrName)
        {
            // inherit is true, so attributes declared on base classes count. A class without the
            // attribute yields an empty array, and null is returned.
            object[] arrClassAttributes = MyType.GetCustomAttributes(MyAttrClassType, true);
            if (arrClassAttributes == null)
                throw new Exception(string.Format("Class Type [{0}] does not have an Attribute [{1}].", MyType.Name, MyAttrClassType.Name));

            object objAttrValue = null;
            if ((arrClassAttributes != null) && arrClassAttributes.Length > 0)
                objAttrValue = GetObjPropertyValue(arrClassAttributes[0], strAttrName);
            return objAttrValue;
        }

        public static System.Attribute GetClassPropertyAttributeComplete(Type MyType, Type MyAttrClassType, string strPropName, bool blnIgnoreMissingAttribute = false, bool blnInoreMissingProperty = false)
        {
            strPropName = Conv.FStr(strPropName);
            if (strPropName.Length == 0)
                throw new ArgumentException("Property Name was not supplied.");
            // Unlike the lookups above, this lookup is case-sensitive and finds public properties
            // only.
            PropertyInfo pClassProp = MyType.GetProperty(strPropName);
            if (pClassProp == null)
            {
                if (!blnInoreMissingProperty)
                    throw new Exception(string.Format("Class Type [{0}] does not have a Property [{1}].", MyType.Name, strPropName));
                else
                    return null;
            }
            // Getting the type of attribute on a particular property.
            System.Attribute pAttrib = System.Attribute.GetCustomAttribute(pClassProp, MyAttrClassType);
            if (pAttrib == null)
            {
                if (blnIgnoreMissingAttribute)
                    return null;
                else
                    throw new Exception(string.Format("Class Type [{0}], Property [{1}], does not have an Atrribute class [{2}].", MyType.Name, strPropName, MyAttrClassType.Name));
            }

            return pAttrib;
        }

        /// <summary>
        /// Gets a property attribute value from a Class's Property, where the property attribute is 
        /// a class definition of type MyAttrClassType. 
        /// </summary>
        /// <param name="MyType">Type of the Class</param>
        /// <param name="MyAttrClassType">Attribute class type that has the custom properties to retrieve</param>
        /// <param name="strPropName">The Class Type's Property Name to retrive attribute value for</param>
        /// <param name="strAttrName">Name of the Attribute to gather</param>
        /// <returns></returns>
        public static object GetClassPropertyAttribute(Type MyType, Type MyAttrClassType, string strPropName, string strAttrName, bool blnIgnoreMissingAttribute = false, bool blnInoreMissingProperty = false)
        {
            System.Attribute pAttrib = GetClassPropertyAttributeComplete(MyType, MyAttrClassType, strPropName, blnIgnoreMissingAttribute, blnInoreMissingProperty);
            if (pAttrib == null)
                return null;
            return GetObjPropertyValue(pAttrib, strAttrName);
        }

        /// <summary>
        /// Given a class and Generic type that it was created from, which holds a LIST of itself [in C#]
        /// look throught the class properties and return the field name of the property generic list
        /// that has a property attribute set with an Attribute Value. This is ver specific, and should
        /// not occur. Where it would occur is when a class may have more than one list of itself, 
        /// which is actually a rare instance. If the class has more than one list of itself, then it is highly
        /// recommended that only ONE of those lists be flagued as the MAIN detail list. 
        /// </summary>
        /// <param name="MyType">The Class Owner object to set the detail's owner field value to</param>
        /// <param name="MyAttrClassType">The attribute custom class</param>
        /// <param name="strAttrName">The attribute class property name to filter on</param>
        /// <param name="objAttrValue">The attribute class property value to filter by.</param>
        /// <returns>Class Property name of type General {Class} that the master class holds.</returns>
        public static string GetClassListPropertyName_FilterByAttrValue(Type MyType, Type MyAttrClassType, string strAttrName, object objAttrValue)
        {
            // objAttrValue must not be null. The comparison uses Equals, so types must match: an
            // int 1 does not equal a long 1.
            if (strAttrName.Length == 0)
                throw new ArgumentException("Attribute Name was not supplied.");
            if (objAttrValue.ToString().Length == 0)
                throw new ArgumentException("Attribute Value was not supplied.");
            PropertyInfo[] pClassProps2 = MyType.GetProperties();
            for (int i = 0; i <= pClassProps2.GetLength(0) - 1; i++)
            {
                PropertyInfo pProp_i = pClassProps2[i];
                var strPropName_i = pProp_i.Name;
                System.Attribute pAttrib = System.Attribute.GetCustomAttribute(pProp_i, MyAttrClassType);
                if (pAttrib != null)
                {
                    // Properties are checked in GetProperties order and the first match wins. An
                    // attribute without strAttrName makes GetObjPropertyValue throw.
                    if (objAttrValue.Equals(GetObjPropertyValue(pAttrib, strAttrName)))
                        return strPropName_i;
                }
            }
            return null;
        }

        public static Type GetClassGenericType(object obj)
        {
            if (obj == null)
                return null;
            // First generic argument of the runtime type: List<Order> gives Order, and
            // Dictionary<K,V> gives K. A non-generic class deriving from List<Order> gives null.
            return obj.GetType().GetGenericArguments().FirstOrDefault();
        }
        
        /// <summary>
        /// Works inside the call stack of currently running methods to retrieve a method name. 
        /// An offset of 1 is the routine & function where the call originated, meaning the routine
        /// where you would like to find out its name. 
        /// </summary>
        public static string GetCurrentFunctionName(int intOffset)
        {
            // Frame 0 is this method, so the frame index is intOffset; an index past the stack
            // yields an empty string.
            var st = new StackTrace();

            if (st == null)
                return "";
            if (st.FrameCount <= intOffset)
                return "";
            StackFrame sf = st.GetFrame(intOffset);
            if (sf == null)
                return "";
            MethodBase mb = sf.GetMethod();
            if (mb == null)
                return "";
            return Conv.FStr(mb.Name);
        }

        public static object InvokeMethod(object obj, string strMethodName, params object[] parameters)
        {
            // Calling InvokeMethod(obj, "Name") passes an empty array. A single object[] argument
            // is taken as the whole parameter list.
            return InvokeMethod2(obj, strMethodName, parameters);
        }

        public static object InvokeMethod2(object obj, string strMethodName, object[] parameters)
        {
            Type pType = obj.GetType();
            return InvokeMethodAs2(pType, obj, strMethodName, parameters);
        }

        public static object InvokeMethodAs(Type pType, object obj, string strMethodName, params object[] parameters)
        {
            return InvokeMethodAs2(pType, obj, strMethodName, parameters);
        }

        public static object InvokeMethodAs2(Type pType, object obj, string strMethodName, object[] parameters)
        {
            // Instance methods only, public or not. Private methods of a base class are reachable
            // only by passing that base type as pType. Overloaded names make GetMethod throw
            // AmbiguousMatchException.
            MethodInfo m = pType.GetMethod(strMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(obj, parameters);
        }

        /// <summary>
        /// Using Reflection, return a Class's property value by PropertyName
        /// </summary>
        /// <param name="obj">The Class</param>
        /// <param name="strProperty">Untype String of the property name</param>
        /// <returns>The Property value</returns>
        public static object GetClassPropertyValue(object obj, string strProperty)
        {
            return GetClassPropertyValue(obj.GetType(), obj, strProperty);
        }

        /// <summary>
        /// Using Reflection, return a Class's property value by PropertyName
        /// </summary>
        /// <param name="obj">The Class</param>
        /// <param name="strProperty">Untype String of the property name</param>
        /// <returns>The Property value</returns>
        public static object GetClassPropertyValue(Type pType, object obj, string strProperty)
        {
            // Private properties declared on a base class need that base type passed as pType.
            return pType.GetProperty(strProperty, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(obj, null);
        }
    }
}
