/*
 * Resolves localized strings, icons and images from resources embedded in the calling or a given
 * assembly, and converts between language codes and LCIDs. String lookups build a ResourceManager
 * over a base name derived from an assembly name, either "<assembly>.Res" or, for the
 * GetLocalString family, "<assembly>.UserMsg" by default; those lookups read the static Culture
 * and pass their result through the shared GetResourceString_Formated step. Keys prefixed "RES_"
 * double as a not-found marker, because a failed lookup hands back the key itself.
 * GetLocalStringNTries and GetUserMessage chain several assemblies and base names, stopping at the
 * first result that no longer starts with "RES_".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SOLRITO.Utils.CommonResources;
using SOLRITO.Utils.Globalization;

namespace SOLRITO.Utils
{
    public class Resources
    {
        /// <summary>
        /// Culture name handed to CultureInfo on every GetLocalString lookup; change it through the
        /// Culture property before looking strings up.
        /// </summary>
        private static string _Culture = "PT";

        /// <summary>
        /// Simple assembly name that the manager factories and the icon loaders compare with the
        /// calling assembly's name; GetIcon uses it unconditionally as the base-name prefix.
        /// </summary>
        public static string ResourceName { get; set; }

        /// <summary>
        /// Strips the region part of a culture name: "pt-BR" (5 chars) splits to "pt", "zh-Hans-CN"
        /// gives "zh", while anything of 3 characters or fewer, such as "pt" or "", is returned as
        /// is; null becomes "".
        /// </summary>
        public static string GetInvariantLanguageCode(string strLanguage)
        {
            strLanguage = strLanguage ?? "";
            if (strLanguage.Length <= 3)
            {
                return strLanguage;
            }
            return strLanguage.Split('-')[0];
        }

        /// <summary>
        /// Maps a culture name to its Windows LCID; the empty string (also used for null) names the
        /// invariant culture, whose LCID is 127. Any failure from CultureInfo is rethrown as an
        /// ArgumentException that quotes the code.
        /// </summary>
        public static int GetLcidFromLangCode(string strLanguage)
        {
            try
            {
                strLanguage = strLanguage ?? "";
                CultureInfo myCI = new CultureInfo(strLanguage);
                return myCI.LCID;
            }
            catch (Exception Error)
            {
                throw new ArgumentException(string.Format("Invalid Language Code: [{0}]", strLanguage));
            }
            finally
            {

            }
        }

        /// <summary>
        /// Inverse of GetLcidFromLangCode: an LCID the runtime does not know surfaces as
        /// ArgumentException rather than the CultureInfo exception.
        /// </summary>
        public static string GetLangCodeFromLcid(int LCID)
        {
            try
            {
                CultureInfo myCI = new CultureInfo(LCID);
                return myCI.Name;
            }
            catch (Exception Error)
            {
                throw new ArgumentException(string.Format("Invalid Language Code: [{0}]", LCID));
            }
            finally
            {

            }
        }

        /// <summary>
        /// Manager for the "&lt;calling assembly&gt;.Res" resource; both branches produce that same
        /// base name, because the first is taken only when the assembly name equals ResourceName.
        /// The culture is chosen per call by ResourceManager, not fixed here.
        /// </summary>
        public static ResourceManager GetDefaultResManager()
        {
            Assembly Assy = Assembly.GetCallingAssembly();
            if (Assy.GetName().Name == ResourceName)
            {
                return new ResourceManager(ResourceName + ".Res", Assy);
            }
            else
            {
                return new ResourceManager(Assy.GetName().Name + ".Res", Assy);
            }
        }

        /// <summary>
        /// Same base name as the overload above, but the returned ResourcesManagerSpecCulture
        /// answers one-argument GetString and GetObject in CultureCode instead of the current UI
        /// culture; an unknown code throws from its constructor.
        /// </summary>
        public static ResourceManager GetDefaultResManager(string CultureCode)
        {
            Assembly Assy = Assembly.GetCallingAssembly();
            if (Assy.GetName().Name == ResourceName)
            {
                return new ResourcesManagerSpecCulture(ResourceName + ".Res", Assy, CultureCode);
            }
            else
            {
                return new ResourcesManagerSpecCulture(Assy.GetName().Name + ".Res", Assy, CultureCode);
            }
        }

        /// <summary>
        /// Explicit-assembly form, used by the GetString overloads so that the assembly is resolved
        /// once by their own caller.
        /// </summary>
        public static ResourceManager GetDefaultResManager(Assembly Assy)
        {
            if (Assy.GetName().Name == ResourceName)
            {
                return new ResourceManager(ResourceName + ".Res", Assy);
            }
            else
            {
                return new ResourceManager(Assy.GetName().Name + ".Res", Assy);
            }
        }

        public static ResourceManager GetDefaultResManager(Assembly Assy, string CultureCode)
        {
            if (Assy.GetName().Name == ResourceName)
            {
                return new ResourcesManagerSpecCulture(ResourceName + ".Res", Assy, CultureCode);
            }
            else
            {
                return new ResourcesManagerSpecCulture(Assy.GetName().Name + ".Res", Assy, CultureCode);
            }
        }

        // Not inlined, so that the calling assembly is the caller's, whose resource is read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string Name)
        {
            // A missing "<assembly>.Res" resource surfaces from ResourceManager.GetString as
            // MissingManifestResourceException; a missing key yields null.
            ResourceManager ResManager = GetDefaultResManager(Assembly.GetCallingAssembly());
            return ResManager.GetString(Name);
        }

        /// <summary>
        /// Marked NoInlining for the same reason as the overload above: GetCallingAssembly must see
        /// the real caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string CultureCode, string Name)
        {
            ResourceManager ResManager = GetDefaultResManager(Assembly.GetCallingAssembly(), CultureCode);
            return ResManager.GetString(Name);
        }

        public static string GetString(Assembly Assy, string Name)
        {
            ResourceManager ResManager = GetDefaultResManager(Assy);
            return ResManager.GetString(Name);
        }

        public static string GetString(Assembly Assy, string CultureCode, string Name)
        {
            ResourceManager ResManager = GetDefaultResManager(Assy, CultureCode);
            return ResManager.GetString(Name);
        }

        /// <summary>
        /// Translates Name from Assy (the caller's assembly when null) in CultureCode and formats
        /// it with up to five arguments. An empty Name gives "", an empty CultureCode gives Name
        /// untouched, and any exception (missing resource, bad culture, format error, a null
        /// parameter) also returns Name.
        /// </summary>
        public static string GetString(Assembly Assy, string CultureCode, string Name, string strParam1 = "", string strParam2 = "", string strParam3 = "", string strParam4 = "", string strParam5 = "")
        {
            try
            {
                Name = Conv.FStr(Name);
                if (Name.Length == 0)
                {
                    return "";
                }
                CultureCode = Conv.FStr(CultureCode);
                if (CultureCode.Length == 0)
                {
                    return Name;
                }
                if (Assy == null)
                {
                    Assy = Assembly.GetCallingAssembly();
                }
                string strResult = GetString(Assy, CultureCode, Name);
                // The last non-empty parameter sets the argument count, so with strParam1 "" and
                // strParam2 "x" the text is formatted as {0}="" and {1}="x"; a string[] is
                // accepted as the params object[] argument list.
                if (strParam5.Length > 0)
                    return string.Format(strResult, new string[] { strParam1, strParam2, strParam3, strParam4, strParam5 });
                if (strParam4.Length > 0)
                    return string.Format(strResult, new string[] { strParam1, strParam2, strParam3, strParam4 });
                if (strParam3.Length > 0)
                    return string.Format(strResult, strParam1, strParam2, strParam3);
                if (strParam2.Length > 0)
                    return string.Format(strResult, strParam1, strParam2);
                if (strParam1.Length > 0)
                    return string.Format(strResult, strParam1);
                return strResult;
            }
            catch (Exception Error)
            {
                return Name;
            }
        }

        /// <summary>
        /// Same as the overload above but always resolves the assembly from its own caller, so the
        /// lookup targets the caller's "&lt;assembly&gt;.Res" resource.
        /// </summary>
        public static string GetString(string CultureCode, string Name, string strParam1 = "", string strParam2 = "", string strParam3 = "", string strParam4 = "", string strParam5 = "")
        {
            try
            {
                Name = Conv.FStr(Name);
                if (Name.Length == 0)
                {
                    return "";
                }
                CultureCode = Conv.FStr(CultureCode);
                if (CultureCode.Length == 0)
                {
                    return Name;
                }
                Assembly Assy = Assembly.GetCallingAssembly();
                if (Assy == null)
                {
                    Assy = Assembly.GetCallingAssembly();
                }
                string strResult = GetString(Assy, CultureCode, Name);
                if (strParam5.Length > 0)
                    return string.Format(strResult, new string[] { strParam1, strParam2, strParam3, strParam4, strParam5 });
                if (strParam4.Length > 0)
                    return string.Format(strResult, new string[] { strParam1, strParam2, strParam3, strParam4 });
                if (strParam3.Length > 0)
                    return string.Format(strResult, strParam1, strParam2, strParam3);
                if (strParam2.Length > 0)
                    return string.Format(strResult, strParam1, strParam2);
                if (strParam1.Length > 0)
                    return string.Format(strResult, strParam1);
                return strResult;
            }
            catch (Exception Error)
            {
                return Name;
            }
        }

        /// <summary>
        /// Returns null for a null assembly rather than an empty list.
        /// </summary>
        public static List<string> GetResourcesList(Assembly pAssy)
        {
            if (pAssy == null)
            {
                return null;
            }
            return pAssy.GetManifestResourceNames().ToList();
        }

        /// <summary>
        /// Loads 32x32 icons named RES_00, RES_01 and so on from
        /// "&lt;assembly&gt;.&lt;ResourceFile&gt;"; the "00" format pads to two digits, so index 7
        /// reads "RES_07" and index 100 reads "RES_100".
        /// </summary>
        public static ImageList GetLargeIconsImageList(string ResourceFile)
        {
            ImageList ImgList = new ImageList();
            Assembly Assy = Assembly.GetCallingAssembly();
            ResourceManager ResManager;
            if (Assy.GetName().Name == ResourceName)
            {
                ResManager = new ResourceManager(ResourceName + "." + ResourceFile, Assy);
            }
            else
            {
                ResManager = new ResourceManager(Assy.GetName().Name + "." + ResourceFile, Assy);
            }
            int Index;
            ImgList.ImageSize = new Size(32, 32);
            // Open-ended loop: the first index whose lookup, cast or add throws ends the list, so
            // icons after a gap in the numbering are never loaded.
            for (Index = 0; true; ++Index)
            {
                try
                {
                    ImgList.Images.Add((Icon)ResManager.GetObject("RES_" + Index.ToString("00")));
                }
                catch (Exception Error)
                {
                    break;
                }
            }
            return ImgList;
        }

        /// <summary>
        /// 16x16 counterpart of GetLargeIconsImageList with the same RES_nn numbering and
        /// stop-at-first-failure rule.
        /// </summary>
        public static ImageList GetSmallIconsImageList(string ResourceFile)
        {
            ImageList ImgList = new ImageList();
            int Index = 0;
            Assembly Assy = Assembly.GetCallingAssembly();
            ResourceManager ResManager;
            if (Assy.GetName().Name == ResourceName)
            {
                ResManager = new ResourceManager(ResourceName + "." + ResourceFile, Assy);
            }
            else
            {
                ResManager = new ResourceManager(Assy.GetName().Name + "." + ResourceFile, Assy);
            }
            ImgList.ImageSize = new Size(16, 16);
            while (true)
            {
                try
                {
                    ImgList.Images.Add((Icon)ResManager.GetObject("RES_" + Index.ToString("00")));
                    Index++;
                }
                catch (Exception Error)
                {
                    break;
                }
            }
            return ImgList;
        }

        /// <summary>
        /// Reads one icon, e.g. index 3 reads "RES_03", from
        /// "&lt;ResourceName&gt;.&lt;ResourceFile&gt;" in the calling assembly; any exception
        /// yields null.
        /// </summary>
        public static Icon GetIcon(string ResourceFile, int IconIndex)
        {
            Assembly Assy = Assembly.GetCallingAssembly();
            ResourceManager ResManager = new ResourceManager(ResourceName + "." + ResourceFile, Assy);
            try
            {
                return (Icon)ResManager.GetObject("RES_" + IconIndex.ToString("00"));
            }
            catch (Exception Error)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the first manifest resource whose full name contains strImageName (case-sensitive
        /// substring, so "logo.png" also matches "biglogo.png") and decodes it as an image.
        /// </summary>
        public static Image GetImage(Assembly pAssy, string strImageName)
        {
            var v = pAssy.GetManifestResourceNames().FirstOrDefault(f => f.Contains(strImageName));
            if (v == null)
            {
                // Fallback search in the assembly that holds CommonResources.EmptyClass, also used
                // as the stream source below when it matches.
                pAssy = Assembly.GetAssembly(typeof(CommonResources.EmptyClass));
                v = pAssy.GetManifestResourceNames().FirstOrDefault(f => f.Contains(strImageName));
            }
            if (v == null)
            {
                return null;
            }
            return Image.FromStream(pAssy.GetManifestResourceStream(v));
        }

        public static string Culture
        {
            get { return _Culture; }
            set { _Culture = value; }
        }

        /// <summary>
        /// Assembly holding Globalization.Helper; every GetLocalString overload without an assembly
        /// argument reads its UserMsg resources from here.
        /// </summary>
        private static Assembly GetCurrentAssembly()
        {
            return Assembly.GetAssembly(typeof(Globalization.Helper));
        }

        /// <summary>
        /// Only codes starting with "RES_" (any case) are looked up; other text is returned as
        /// given. The chain in pAssy is tried first, and if it still yields a RES_ key the code is
        /// looked up in this library's own assembly.
        /// </summary>
        public static string GetUserMessage(string strCode, Assembly pAssy)
        {
            strCode = Conv.FStr(strCode);
            if (strCode.ToUpper().StartsWith("RES_") == false)
            {
                return strCode;
            }
            string strResMsg = strCode;
            if (pAssy != null)
            {
                strResMsg = GetLocalStringNTries(pAssy, strCode, null);
                strResMsg = Conv.FStr(strResMsg);
                if (strResMsg.ToUpper().StartsWith("RES_") == false)
                {
                    return strResMsg;
                }
            }
            strResMsg = Conv.FStr(GetLocalString(strCode));
            return strResMsg;
        }

        /// <summary>
        /// Tries several resource sources in turn and returns the first text that is not a RES_
        /// key, or the uppercased key if none matches. Empty input gives "" and input without the
        /// "RES_" prefix is returned unchanged.
        /// </summary>
        public static string GetLocalStringNTries(Assembly pAssy, string strResourceName, Type tyType)
        {
            strResourceName = Conv.FStr(strResourceName);
            if (strResourceName.Length == 0)
            {
                return "";
            }
            if (!strResourceName.ToUpper().StartsWith("RES_"))
            {
                return strResourceName;
            }
            Assembly cAssy;
            // Uppercasing makes the case-sensitive StartsWith("RES_") checks below reliable, since
            // a failed lookup returns this uppercased key.
            strResourceName = strResourceName.ToUpper();
            if (tyType != null)
            {
                Assembly pBaseClassAssy = Assembly.GetAssembly(tyType);
                string strBaseName = tyType.Namespace + ".UserMsg";
                if (pBaseClassAssy != null)
                {
                    // Derives the base name from the module file name: "App.v8.dll" becomes
                    // "App.dll", then "App", then "App.UserMsg"; "Core100.Data.dll" becomes
                    // "Core.Data.dll" and ends as "Core.Data.UserMsg".
                    strBaseName = Conv
                              .FStr(pBaseClassAssy.ManifestModule?.Name)
                              .Replace(".v8", "").Replace(".v8", "")
                              .Replace("100.", ".");
                    if (strBaseName.ToUpper().EndsWith(".DLL"))
                    {
                        strBaseName = Strs.SubString(strBaseName, 0, strBaseName.Length - 4);
                    }
                    strBaseName += ".UserMsg";
                    string strResult = GetLocalString(pBaseClassAssy, strResourceName, true, strBaseName);
                    if (!strResult.StartsWith("RES_"))
                    {
                        return strResult;
                    }
                }
            }
            if (pAssy != null)
            {
                string strResult = GetLocalStringNTries(pAssy, strResourceName);
                if (!strResult.StartsWith("RES_"))
                {
                    return strResult;
                }
            }
            // Last attempt: the assembly of the UserMsg class from this library's own
            // globalization resources.
            cAssy = Assembly.GetAssembly(typeof(UserMsg));
            if (cAssy != null)
            {
                string strResult = GetLocalStringNTries(cAssy, strResourceName);
                if (!strResult.StartsWith("RES_"))
                {
                    return strResult;
                }
            }
            return strResourceName;
        }

        /// <summary>
        /// Three base names per assembly, in order: the default "&lt;assembly&gt;.UserMsg", the
        /// same name passed explicitly, then "&lt;assembly&gt;.EntityResources"; a null assembly
        /// returns the key.
        /// </summary>
        private static string GetLocalStringNTries(Assembly pAssy, string strResourceName)
        {
            string strBaseName = "";
            string strResult = strResourceName;
            if (pAssy != null)
            {
                strResult = GetLocalString(pAssy, strResourceName);
                if (!strResult.StartsWith("RES_"))
                {
                    return strResult;
                }
                strBaseName = pAssy.GetName().Name + ".UserMsg";
                strResult = GetLocalString(pAssy, strResourceName, true, strBaseName);
                if (!strResult.StartsWith("RES_"))
                {
                    return strResult;
                }
                strBaseName = pAssy.GetName().Name + ".EntityResources";
                strResult = GetLocalString(pAssy, strResourceName, true, strBaseName);
                if (!strResult.StartsWith("RES_"))
                {
                    return strResult;
                }
            }
            return strResourceName;
        }

        /// <summary>
        /// All GetLocalString overloads differ only in which arguments they pass on; the string
        /// parameters fill format placeholders {0} to {4}, and empty ones count as absent.
        /// </summary>
        public static string GetLocalString(string strResource, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(GetCurrentAssembly(), strResource, "", "", "", "", "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(string strResource, string strParam1, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(GetCurrentAssembly(), strResource, strParam1, "", "", "", "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(string strResource, string strParam1, string strParam2, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(GetCurrentAssembly(), strResource, strParam1, strParam2, "", "", "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(string strResource, string strParam1, string strParam2, string strParam3, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(GetCurrentAssembly(), strResource, strParam1, strParam2, strParam3, "", "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(string strResource, string strParam1, string strParam2, string strParam3, string strParam4, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(GetCurrentAssembly(), strResource, strParam1, strParam2, strParam3, strParam4, "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(string strResource, string strParam1, string strParam2, string strParam3, string strParam4, string strParam5, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(GetCurrentAssembly(), strResource, strParam1, strParam2, strParam3, strParam4, strParam5, blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(Assembly pAssy, string strResource, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(pAssy, strResource, "", "", "", "", "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(Assembly pAssy, string strResource, string strParam1, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(pAssy, strResource, strParam1, "", "", "", "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(Assembly pAssy, string strResource, string strParam1, string strParam2, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(pAssy, strResource, strParam1, strParam2, "", "", "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(Assembly pAssy, string strResource, string strParam1, string strParam2, string strParam3, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(pAssy, strResource, strParam1, strParam2, strParam3, "", "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(Assembly pAssy, string strResource, string strParam1, string strParam2, string strParam3, string strParam4, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(pAssy, strResource, strParam1, strParam2, strParam3, strParam4, "", blnIgnoreError, strBaseName);
        }

        public static string GetLocalString(Assembly pAssy, string strResource, string strParam1, string strParam2, string strParam3, string strParam4, string strParam5, bool blnIgnoreError = true, string strBaseName = "")
        {
            return GetResourceString_Formated(pAssy, strResource, strParam1, strParam2, strParam3, strParam4, strParam5, blnIgnoreError, strBaseName);
        }

        /// <summary>
        /// When the lookup yields "" (null assembly, empty key, error ignored, missing key) the key
        /// is returned as passed, not the uppercased copy made inside GetResourceString_Common.
        /// </summary>
        private static string GetResourceString_Formated(Assembly pAssy, string strResource, string strParam1, string strParam2, string strParam3, string strParam4, string strParam5, bool blnIgnoreError = true, string strBaseName = "")
        {
            string strResult = GetResourceString_Common(pAssy, strResource, Culture, blnIgnoreError, strBaseName);
            if (strResult.Length == 0)
            {
                return strResource;
            }
            // Argument count follows the last non-empty parameter, as in the public GetString
            // overload; a string with fewer placeholders than arguments still formats.
            if (strParam5.Length > 0)
                return string.Format(strResult, new string[] { strParam1, strParam2, strParam3, strParam4, strParam5 });
            if (strParam4.Length > 0)
                return string.Format(strResult, new string[] { strParam1, strParam2, strParam3, strParam4 });
            if (strParam3.Length > 0)
                return string.Format(strResult, strParam1, strParam2, strParam3);
            if (strParam2.Length > 0)
                return string.Format(strResult, strParam1, strParam2);
            if (strParam1.Length > 0)
                return string.Format(strResult, strParam1);
            return strResult;
        }

        /// <summary>
        /// Single lookup against one base name in one culture. The key is uppercased and the
        /// manager is set to IgnoreCase, so "res_ok" and "Res_Ok" both match an entry "RES_OK".
        /// </summary>
        private static string GetResourceString_Common(Assembly pAssy, string strResource, string strCulture, bool blnIgnoreError = true, string strBaseName = "")
        {
            if (pAssy == null)
            {
                return "";
            }
            strResource = Conv.FStr(strResource).ToUpper();
            if (strResource.Length == 0)
            {
                return "";
            }
            try
            {
                strBaseName = Conv.FStr(strBaseName);
                if (strBaseName.Length == 0)
                {
                    // Default base name is "<assembly simple name>.UserMsg".
                    strBaseName = pAssy.GetName().Name + ".UserMsg";
                }
                if (strBaseName.IndexOf(".v8") >= 0)
                {
                    strBaseName = Strs.Replace(strBaseName, ".v8", "");
                }
                var manager = new ResourceManager(strBaseName, pAssy);
                manager.IgnoreCase = true;
                // strCulture comes from the static Culture, "PT" unless changed; an unknown
                // culture name throws here and falls into the catch.
                CultureInfo cultureInfo = new CultureInfo(strCulture);
                return Conv.FStr(manager.GetString(strResource, cultureInfo));
            }
            catch (Exception Error)
            {
                // Errors are swallowed into "" unless the caller passed blnIgnoreError false.
                if (blnIgnoreError == false)
                {
                    throw Error;
                }
                return "";
            }
        }

        #region Data

        /// <summary>
        /// Day numbering here is 1 = Sunday through 7 = Saturday, one above System.DayOfWeek, so
        /// callers holding a DayOfWeek pass (int)day + 1; any other number comes back as its
        /// digits, e.g. 8 gives "8".
        /// </summary>
        public static string GetStringWeekDay(int WeekDay)
        {
            switch (WeekDay)
            {
                case 1:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_WEEKDAY_SUNDAY;
                case 2:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_WEEKDAY_MONDAY;
                case 3:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_WEEKDAY_TUESDAY;
                case 4:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_WEEKDAY_WEDNESDAY;
                case 5:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_WEEKDAY_THURSDAY;
                case 6:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_WEEKDAY_FRIDAY;
                case 7:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_WEEKDAY_SATURDAY;
                default:
                    return WeekDay.ToString();
            }
        }

        /// <summary>
        /// Months are 1 = January through 12 = December; out-of-range values such as 0 or 13 come
        /// back as their digits.
        /// </summary>
        public static string GetStringMonth(int intMonth)
        {
            switch (intMonth)
            {
                case 1:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_JANUARY;
                case 2:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_FELBRUARY;
                case 3:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_MARCH;
                case 4:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_APRIL;
                case 5:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_MAY;
                case 6:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_JUNE;
                case 7:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_JULY;
                case 8:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_AUGUST;
                case 9:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_SEPTEMBER;
                case 10:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_OCTOBER;
                case 11:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_NOVEMBER;
                case 12:
                    return SOLRITO.Utils.Globalization.UserMsg.RES_MONTH_DECEMBER;
                default:
                    return intMonth.ToString();
            }
        }

        #endregion
    }

    /// <summary>
    /// ResourceManager fixed to one culture: only the one-argument GetString and GetObject are
    /// redirected to that culture, while calls that pass a culture explicitly still use the one
    /// given.
    /// </summary>
    public class ResourcesManagerSpecCulture : ResourceManager
    {
        private System.Globalization.CultureInfo mRealCulture;
        public ResourcesManagerSpecCulture(string basename, System.Reflection.Assembly Assembly, string CultureCode)
            : base(basename, Assembly)
        {
            // When the code matches the current UI culture name (e.g. "pt-PT") that object is
            // reused; otherwise a new CultureInfo is built, which throws for an unknown code.
            if (CultureInfo.CurrentUICulture.ToString() != CultureCode)
            {
                mRealCulture = new CultureInfo(CultureCode);
            }
            else
            {
                mRealCulture = CultureInfo.CurrentUICulture;
            }
        }
        public ResourcesManagerSpecCulture(Type ResourceSource, string CultureCode)
            : base(ResourceSource)
        {
            if (CultureInfo.CurrentUICulture.ToString() != CultureCode)
            {
                mRealCulture = new CultureInfo(CultureCode);
            }
            else
            {
                mRealCulture = CultureInfo.CurrentUICulture;
            }
        }
        public override string GetString(string name)
        {
            return base.GetString(name, mRealCulture);
        }
        public override object GetObject(string name)
        {
            return base.GetObject(name, mRealCulture);
        }
    }
}
