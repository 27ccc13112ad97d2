using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Static text helpers. Most methods pass input through Conv.FStr first and treat the result as
    /// text, so a null argument behaves like any other value FStr returns.
    /// </summary>
    public class Strs
    {
        /// <summary>
        /// Truncate and Pad text string. Generally used with string types: numbers, dates, or decimal data types
        /// </summary>
        /// <param name="strIn">Identifier that needs to be modified</param>
        /// <param name="intLEN">Desired field length. Ex, L01 where 1 is the length</param>
        /// <param name="chrPadChar">Pad with this character if input is too short</param>
        /// <param name="blnPadLeft">Pad On right or Left</param>
        /// <returns></returns>
        public static string TruncatePadItem(string strIn, int intLEN, char chrPadChar = ' ', bool blnPadLeft = true)
        {
            // An intLEN of zero returns an empty string. Longer input is cut from the left edge,
            // and shorter input is padded to exactly intLEN, so "42" with 5 and '0' gives "00042".
            strIn = Conv.FStr(strIn);
            if(intLEN == 0)
                return "";

            if (strIn.Length > intLEN)
            {
                return Strs.SubString(strIn, 0, intLEN);
            }
            else if (strIn.Length < intLEN)
            {
                if (blnPadLeft)
                    return strIn.PadLeft(intLEN, chrPadChar);
                else
                    return strIn.PadRight(intLEN, chrPadChar);
            }
            return strIn;
        }

        /// <summary>
        /// VBA compatible Substring Function (ex, Left, Right, Mid)
        /// </summary>
        public static string SubString(string str, int StartIndex, int Length)
        {
            var strTmp = Conv.FStr(str);
            // A StartIndex equal to the length passes this check and yields "" from Substring. A
            // StartIndex past the end returns "" instead of throwing, and a Length beyond the
            // remaining text returns the rest.
            if (strTmp.Length < StartIndex)
                return "";
            strTmp = strTmp.Substring(StartIndex);
            if (strTmp.Length < Length)
                return strTmp;
            return strTmp.Substring(0, Length);
        }
        public static string SubString(string str, int StartIndex)
        {
            var strTmp = Conv.FStr(str);
            // This overload returns the text from StartIndex to the end, and returns "" when
            // StartIndex is at or past the end.
            if (strTmp.Length <= StartIndex)
                return "";
            strTmp = strTmp.Substring(StartIndex);
            int intLength = strTmp.Length;
            return strTmp.Substring(0, intLength);
        }
        public static string SubStringRight(string str, int Length)
        {
            var strTmp = Conv.FStr(str);
            // When Length exceeds the text, the whole text is returned. For example, "abcdef" with
            // 2 gives "ef".
            if (strTmp.Length < Length)
                return strTmp;
            return strTmp.Substring(strTmp.Length - Length, Length);
        }

        /// <summary>
        /// Adds the paddingChar to left of string to make it at least totalLEN characters.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="paddingChar"></param>
        /// <param name="totalLEN"></param>
        /// <returns></returns>
        public static string LPad(string str, char paddingChar, int totalLEN)
        {
            var strTmp = Conv.FStr(str);
            // A NUL padding char is treated as a space.
            if (paddingChar == 0)
                paddingChar = ' ';
            if (totalLEN <= 0)
                return strTmp;
            // Text already longer than totalLEN is returned unchanged and is never truncated,
            // unlike TruncatePadItem.
            if (totalLEN < strTmp.Length)
                return strTmp;
            strTmp = Replicate(paddingChar,
                totalLEN - strTmp.Length) + strTmp;
            return strTmp;
        }

        /// <summary>
        /// Adds the paddingChar to right of string to make it at least totalLEN characters.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="paddingChar"></param>
        /// <param name="totalLEN"></param>
        /// <returns></returns>
        public static string RPad(string str, char paddingChar, int totalLEN)
        {
            var strTmp = Conv.FStr(str);
            if (paddingChar == 0)
                paddingChar = ' ';
            if (totalLEN <= 0)
                return strTmp;
            if (totalLEN < strTmp.Length)
                return strTmp;
            strTmp += Replicate(paddingChar,
                totalLEN - strTmp.Length);
            return strTmp;
        }

        public static string Replace(string Expression, string Find, string Replacement, int Start = 0, int Count = -1)
        {
            var strTmp = Expression;
            strTmp = Conv.FStr(strTmp);
            if (strTmp.Length == 0)
                return strTmp;
            // Start must fall inside the text, otherwise nothing is replaced.
            if (Start < 0 || Start > (strTmp.Length - 1))
                return strTmp;
            Find = Conv.FStr(Find);
            if (Find.Length == 0)
                return strTmp;
            Replacement = Conv.FStr(Replacement);
            if (Count == 0 || Count < -1)
                return strTmp;
            // A Count of -1 means "to the end". Any other Count is passed to StringBuilder.Replace
            // as the length of the range to search, so the range must fit within the text. Only
            // matches lying wholly inside that range are replaced.
            if (Count == -1)
                Count = strTmp.Length - Start;

            var sb = new StringBuilder(strTmp);
            sb.Replace(Find, Replacement, Start, Count);
            strTmp = sb.ToString();

            return strTmp;
        }
        public static string Replace(string Expression, char Find, char Replacement, int Start = 0, int Count = -1)
        {
            var strTmp = Expression;
            strTmp = Conv.FStr(strTmp);
            if (strTmp.Length == 0)
                return strTmp;
            if (Start < 0 || Start > (strTmp.Length - 1))
                return strTmp;
            // A NUL Find or Replacement char leaves the text as it is.
            if (Find == 0)
                return strTmp;
            if (Replacement == 0)
                return strTmp;
            if (Count == 0 || Count < -1)
                return strTmp;
            if (Count == -1)
                Count = strTmp.Length - Start;

            var sb = new StringBuilder(strTmp);
            sb.Replace(Find, Replacement, Start, Count);
            strTmp = sb.ToString();

            return strTmp;
        }

        public static string TrimStart(string Instance, char trimChar)
        {
            string str = Conv.FStr(Instance);
            if (str.Length == 0)
                return str;
            if (trimChar == 0)
                return str;
            // Only a single repeated char is stripped. If the text consists entirely of trimChar,
            // "" is returned.
            for (int i = 0; i <= (str.Length - 1); i++)
            {
                if (str[i] != trimChar)
                    return str.Substring(i);
            }
            return "";
        }
        public static string TrimEnd(string Instance, char trimChar)
        {
            string str = Conv.FStr(Instance);
            if (str.Length == 0)
                return str;
            if (trimChar == 0)
                return str;
            // The loop scans backwards for the last char that differs from trimChar.
            for (int i = (str.Length - 1); i >= 0; i += -1)
            {
                if (str[i] != trimChar)
                    return str.Substring(0, i + 1);
            }
            return "";
        }

        /// <summary>
        /// Returns a tokenized list. Splits a text according to a tokenizer. Returns always a list (empty if text is empty)
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="TokenSep"></param>
        /// <param name="Limit"></param>
        /// <param name="IgnoreEmptyTokens"></param>
        /// <returns></returns>
        public static List<string> Split2List(string Text, string TokenSep, int Limit = -1, bool IgnoreEmptyTokens = false)
        {
            List<string> lst = new List<string>();
            Text = Conv.FStr(Text);
            if (Text.Length == 0)
                return lst;

            TokenSep = Conv.FStr(TokenSep);
            if(TokenSep.Length == 0)
            {
                lst.Add(Text);
                return lst;
            }

            // Empty tokens from adjacent separators are kept unless IgnoreEmptyTokens is set.
            // Whitespace-only tokens also count as empty.
            string[] strs = Text.Split(new string[] { TokenSep }, StringSplitOptions.None);
            int intTokenIndex = 0;
            foreach (string str in strs)
            {
                bool blnAdd = true;
                if (IgnoreEmptyTokens && (str.Trim() == ""))
                    blnAdd = false;

                // Limit counts every token, including the empty ones that are skipped, so with
                // Limit 2 the input "a,,b" yields only "a". Tokens past the limit are dropped, not
                // merged into the last one.
                if (Limit != -1)
                {

                    intTokenIndex++;
                    if (intTokenIndex > Limit)
                        blnAdd = false;
                }

                if (blnAdd)
                    lst.Add(str);
            }
            return lst;
        }

        /// <summary>
        /// Returns a tokenized BaseFields. Splits a text according to a tokenizer. Returns always a BaseFields (empty if text is empty)
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="TokenSep"></param>
        /// <param name="Limit"></param>
        /// <param name="IgnoreEmptyTokens"></param>
        /// <returns></returns>
        public static BaseFields Split2BaseFields(string Text, string TokenSep, int Limit = -1, bool IgnoreEmptyTokens = false)
        {
            BaseFields bf = new BaseFields();
            foreach(var s in Split2List(Text, TokenSep, Limit, IgnoreEmptyTokens))
            {
                // Each token becomes a key with an empty value.
                bf.Add(s, "");
            }

            return bf;
        }


        /// <summary>
        /// Creates a string with Text occurring NOccurrences times
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="NOccurrences"></param>
        /// <returns></returns>
        public static string Replicate(string Text, int NOccurrences)
        {
            Text = Conv.FStr(Text);
            if (Text.Length == 0 || NOccurrences <= 0)
                return "";
            // For example, ("ab", 3) gives "ababab". A count of zero or less gives "".
            return String.Concat(Enumerable.Repeat(Text, NOccurrences));
        }
        public static string Replicate(char Text, int NOccurrences)
        {
            // The char overload converts the char with Conv.FStr and then calls the string
            // overload.
            return Strs.Replicate(SOLRITO.Utils.Conv.FStr(Text), NOccurrences);
        }

        /// <summary>
        ///  Returns name in proper name with spaces added before capital letters, if none exist already.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string ProperName(string name)
        {
            string convertedName = string.Empty;
            // A space is inserted only on a lower-to-upper transition, so "MyHTTPName" gives "My
            // HTTPName". The text is not passed through Conv.FStr, so name must not be null.
            bool prevCharLowered = false;

            foreach (char c in name)
            {
                // add space before capital letters only if there is no space already
                if (char.IsUpper(c) && prevCharLowered)
                {
                    convertedName += " " + c;
                }
                else
                {
                    convertedName += c;
                }
                prevCharLowered = char.IsLower(c);
            }
            return convertedName;
        }

        public static string TrimAll(string strIn)
        {
            string strOut = "";
            strIn = Conv.FStr(strIn);
            if (strIn.Length == 0)
                return "";
            // Only the ' ' character is removed. Tabs and other whitespace are kept.
            for (int i = 0; i < strIn.Length; i++)
            {
                string strChar = strIn.Substring(i, 1);
                if (strChar != " ")
                    strOut += strChar;
            }

            return strOut;
        }

        public static string HtmlEncode(string strHTML, bool blnEncodeEscapes = false)
        {
            // The tags are rewritten to brackets with what they hold. "<script>" becomes
            // "[script]", and "<script src=x>" becomes "[script src=x]". The tag names are plain
            // letters, so they are matched literally by Regex.Replace.
            string[] listTagsToEncode = { "applet", "body", "embed", "script", "frameset", "html", "iframe", "object" };
            string strHTMLIN = strHTML;
            foreach(var strTag in listTagsToEncode)
            {
                string strTTEA= String.Format(@"<{0}\b([^>]*)>", strTag);
                string strTTER= String.Format("[{0}$1]", strTag);
                strHTMLIN = Regex.Replace(strHTMLIN, strTTEA, strTTER, RegexOptions.IgnoreCase);
                strTTEA= String.Format(@"</{0}\s*>", strTag);
                strTTER= String.Format("[/{0}]", strTag);
                strHTMLIN = Regex.Replace(strHTMLIN, strTTEA, strTTER, RegexOptions.IgnoreCase);
            }

            if(blnEncodeEscapes)
            {
                // This runs after the tag rewrite, so rewritten tags already have brackets and are
                // not escaped again.
                strHTMLIN = strHTMLIN.Replace("<", "&lt;");
                strHTMLIN = strHTMLIN.Replace(">", "&gt;");
            }
            return strHTMLIN;
        }

        /// <summary>
        /// Returns the (zero based) index of first occurrence of Key in Text, starting at optional StartIndex
        /// Returns -1 if nothing found
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="Key"></param>
        /// <param name="StartIndex"></param>
        /// <returns></returns>
        public static int IndexOf(string Text, string Key, int StartIndex = 0)
        {
            Key = Conv.FStr(Key);
            // An empty Key returns 0 even when Text is empty.
            if (Key.Length == 0)
                return 0;
            Text = Conv.FStr(Text);
            // A StartIndex at or beyond the end returns -1 instead of throwing.
            if (Text.Length <= StartIndex)
                return -1;
            return Text.IndexOf(Key, StartIndex);
        }

        /// <summary>
        /// Search for a block text markup, and replace or add some block text. This version doesn't use regular expressions;
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strBlockBegin"></param>
        /// <param name="strBlockEnd"></param>
        /// <param name="strBlockAdd"></param>
        /// <param name="blnWholeBlock"></param>
        /// <returns></returns>
        public static string SearchAddBlockText(string strText, string strBlockBegin,
            string strBlockEnd, string strBlockAdd,
            bool blnWholeBlock)
        {
            try
            {
                // No Conv.FStr is applied here. A null argument throws and is wrapped by the
                // catch.
                if (strBlockAdd.Length == 0)
                    return strText;
                int intFBegin = strText.IndexOf(strBlockBegin);
                // Both markers are searched from the start of the text, so the first end marker
                // must come after the first begin marker. If it comes earlier, the Substring
                // length is negative and the call throws.
                int intFEnd = strText.IndexOf(strBlockEnd);
                if (intFBegin == -1)
                    throw new Exception("Begin Block was not found.");
                if (intFEnd == -1)
                    throw new Exception("End Block was not found.");
                string strFBegin = strText.Substring(0, intFBegin);
                string strFEnd = strText.Substring(intFEnd + strBlockEnd.Length);
                string strTemp;
                strTemp = strText.Substring(
                                intFBegin + strBlockBegin.Length,
                                intFEnd - intFBegin - strBlockBegin.Length);
                // In whole-block mode, the contents are replaced unless they already equal
                // strBlockAdd, ignoring case. Otherwise strBlockAdd is prepended once, and only if
                // it is not already present.
                if (blnWholeBlock)
                {
                    if (String.Compare(strBlockAdd, strTemp, StringComparison.OrdinalIgnoreCase) != 0)
                        strTemp = strBlockAdd;
                }
                else
                {
                    if (strTemp.IndexOf(strBlockAdd) == -1)
                        strTemp = strBlockAdd + strTemp;
                }
                return strFBegin + strBlockBegin + strTemp + strBlockEnd + strFEnd;
            }
            catch (Exception e)
            {
                throw new Exception("Error Seaching+Adding Block Text.", e);
            }
        }


        /// <summary>
        /// Not all accented characters belong to ISO-8859-1, so you should take care to first convert them to ISO-8859-1 if any are present, before proceeding. 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ReplaceNonASCII(string str)
        {
            // Only the listed lower- and upper-case accented letters are mapped to plain letters.
            // Everything else passes through unchanged.
            var sb = new StringBuilder(str);
            sb.Replace("ç", "c");
            sb.Replace("Ç", "C");
            sb.Replace("á", "a");
            sb.Replace("Á", "A");
            sb.Replace("é", "e");
            sb.Replace("É", "E");
            sb.Replace("í", "i");
            sb.Replace("Í", "I");
            sb.Replace("ó", "o");
            sb.Replace("Ó", "O");
            sb.Replace("ú", "u");
            sb.Replace("Ú", "U");
            sb.Replace("à", "a");
            sb.Replace("À", "A");
            sb.Replace("è", "e");
            sb.Replace("È", "E");
            sb.Replace("ì", "i");
            sb.Replace("Ì", "I");
            sb.Replace("ò", "o");
            sb.Replace("Ò", "O");
            sb.Replace("ù", "u");
            sb.Replace("Ù", "U");
            sb.Replace("ã", "a");
            sb.Replace("Ã", "A");
            sb.Replace("ñ", "n");
            sb.Replace("Ñ", "N");
            sb.Replace("õ", "o");
            sb.Replace("Õ", "O");
            sb.Replace("â", "a");
            sb.Replace("Â", "A");
            sb.Replace("ê", "e");
            sb.Replace("Ê", "E");
            sb.Replace("î", "i");
            sb.Replace("Î", "I");
            sb.Replace("ô", "o");
            sb.Replace("Ô", "O");
            sb.Replace("û", "u");
            sb.Replace("Û", "U");
            return sb.ToString();
        }
        /// <summary>
        /// Remove all characters that are not displayable on printable characters (this excludes special functions, carriage returns, ect)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string RemoveNonPrintableChars(string str)
        {
            string strTmp = "";
            foreach(var c in str)
            {
                int intC = (int) c;
                // Only code points 32 to 127 are kept, so line breaks, tabs and every non-ASCII
                // char are dropped.
                if (intC >= 32 && intC <= 127)
                    strTmp += c;
            }
            return strTmp;
        }

        /// <summary>
        /// Builds a string, enclosed, with tokens, with the List items inside. For creating a list in SQL code, for example. 
        /// </summary>
        /// <param name="lstValues"></param>
        /// <param name="strTokenBegin"></param>
        /// <param name="strTokenEnd"></param>
        /// <param name="strTokenSep"></param>
        /// <param name="intIndexStart"></param>
        /// <returns></returns>
        public static string List2String(List<string> lstValues, string strTokenBegin = "", string strTokenEnd = "", string strTokenSep = "", int intIndexStart = 0)
        {
            if (lstValues == null)
                return "";
            if (lstValues.Count == 0)
                return "";
            strTokenBegin = Conv.FStr(strTokenBegin);
            strTokenEnd = Conv.FStr(strTokenEnd);
            strTokenSep = Conv.FStr(strTokenSep);
            string strTmp = "";
            // Items before intIndexStart are skipped. Null items become whatever Conv.FStr
            // returns.
            for (int i = intIndexStart; i <= lstValues.Count - 1; i++)
            {
                string strItem = Conv.FStr(lstValues[i]);
                strTmp = strTmp + strItem + strTokenSep;
            }
            // The trailing separator is removed, so ["a","b"] with "(", ")" and "," gives "(a,b)".
            // If intIndexStart skips every item, only begin and end are returned, such as "()".
            if (strTmp.Length > 0)
                strTmp = Strs.SubString(strTmp, 0, strTmp.Length - strTokenSep.Length);
            strTmp = strTokenBegin + strTmp + strTokenEnd;
            return strTmp;
        }

        public static string IdentedText(string strHeader, string strMsg, bool blnEmptyHeader = true)
        {
            strHeader = Conv.FStr(strHeader);
            strMsg = Conv.FStr(strMsg);
            if (strHeader.Length == 0)
                return strMsg;
            if (strMsg.Length == 0)
                return strHeader;
            // Because the message is split on NewLine, no piece equals NewLine, and empty lines
            // are dropped. Only the first line carries the header. Later lines get spaces of the
            // same width unless blnEmptyHeader is false.
            var l = Split2List(strMsg, Environment.NewLine);
            string strTmp = "";
            for (int i = 0; i <= l.Count - 1; i++)
            {
                var strLine = l[i];
                if (strLine != Environment.NewLine)
                {
                    if (strLine.Length > 0)
                    {
                        if (blnEmptyHeader & (i > 0))
                        {
                            strTmp += (Strs.Replicate(' ', strHeader.Length) + strLine + Environment.NewLine);
                        }
                        else
                        {
                            strTmp += (strHeader + strLine + Environment.NewLine);
                        }
                    }
                }
            }
            return strTmp;
        }

        public static string RemoveIllegalFileNameChars(string FileName, string ReplacementText = "")
        {
            FileName = Conv.FStr(FileName);
            ReplacementText = Conv.FStr(ReplacementText);

            // The invalid path chars are added to the set as well, so they are also replaced.
            // Regex.Escape is applied before the class is built.
            string regexSearch = new string(System.IO.Path.GetInvalidFileNameChars());
            regexSearch += new string(System.IO.Path.GetInvalidPathChars());
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(String.Format("[{0}]", System.Text.RegularExpressions.Regex.Escape(regexSearch)));

            return r.Replace(FileName, ReplacementText);
        }

        /// <summary>
        /// Returns the number of occurrences of Key in Text. If StartIndex is specified, return occurences after that position in Text (note that it doesnt ignore the first occurrences of Key BEFORE StartIndex, which would they are not included)
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="Key"></param>
        /// <param name="StartIndex"></param>
        /// <returns></returns>
        public static int NumberOfOcurrences(string Text, string Key, int StartIndex = 0)
        {
            Text= Conv.FStr(Text);
            Key= Conv.FStr(Key);
            if(Text.Length == 0)
                return 0;
            if(Key.Length == 0)
                return 0;
            if(StartIndex < 0)
                StartIndex = 0;
            // Searching starts at StartIndex by cutting off the text before it.
            if (StartIndex > 0)
                Text = Strs.SubString(Text, StartIndex, Text.Length);
            // The count is found by removing every Key and dividing the lost length by the key
            // length. For example, "abcabc" with "bc" loses 4 chars, and 4 / 2 = 2. Overlapping
            // matches are not counted.
            return Conv.FInt((Text.Length - Text.Replace(Key, string.Empty).Length) / Key.Length);
        }
        
        /// <summary>
        /// Returns the index of the (NOcurrence) occurrence of Key in Text, starting search at StartIndex (if provided).
        /// 
        /// Example, to find the second occurrence of 'abc' in 'hello abc and again, what an abc!':
        /// int NO = IndexOfNOcurrence('[...]', 'abc', 1);
        /// 
        /// To search for the 'virtual first occurence' (ie, to emulate a IndexOf that ignores the first n chars in text), simply set 'NOcurrence = 0'.
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="Key"></param>
        /// <param name="NOcurrence"></param>
        /// <returns></returns>
        public static int IndexOfNOcurrence(string Text, string Key, int NOcurrence, int StartIndex = 0)
        {
            Text= Conv.FStr(Text);
            Key= Conv.FStr(Key);
            if(Text.Length == 0)
                return -1;
            if(Key.Length == 0)
                return -1;
            if(NOcurrence < 0)
                return -1;
            if(StartIndex < 0)
                StartIndex = 0;
            // The text is cut at StartIndex, so the index returned is relative to StartIndex, not
            // to the original text.
            if (StartIndex > 0)
                Text = Strs.SubString(Text, StartIndex, Text.Length);
            int I = Strs.IndexOf(Text, Key);
            // NOcurrence is zero-based, so 0 gives the first match and 1 gives the second. Each
            // search starts one char after the previous match, so overlapping matches are counted.
            while (NOcurrence > 0)
            {
                NOcurrence--;
                I = Strs.IndexOf(Text, Key, I + 1);
                if (I < 0)
                    return I;
            }

            return I;
        }


        /// <summary>
        /// Templating function for files that are named dynamically, using #YYYY# and #MM#, and #DD#. 
        /// Returns the template text after replacing #tokens#.
        /// 
        /// #YYYY#[#YY#[#MM#[#DD#]]]
        /// 
        /// Ex, _#YYYY##MM##DD#.sql
        /// _20200210.sql
        /// 
        /// </summary>
        /// <param name="strTemplate"></param>
        /// <returns></returns>
        public static string TemplateDateTime(string strTemplate)
        {
            string strTmp;
            var dt = DateTime.Now;

            string strTemplateOut = strTemplate;
            strTmp = dt.Year.ToString().Trim();
            strTemplateOut = strTemplateOut.Replace("#YYYY#", strTmp);
            // #YY# is the year minus 2000, padded to two digits.
            strTmp = (dt.Year - 2000).ToString().Trim(); //While this has the side effect that technically wont work anymore after year 2099, who knows if such functionality will ever be needed after then... :D
            // Padding makes month, day and time parts always two digits. For example, 9:05 gives
            // "09" and "05".
            strTmp = strTmp.PadLeft(2, '0');
            // #YYYY# is replaced before #YY#, so a four-digit token never leaves a two-digit token
            // behind.
            strTemplateOut = strTemplateOut.Replace("#YY#", strTmp);
            strTmp = dt.Month.ToString().Trim();
            strTmp = strTmp.PadLeft(2, '0');
            strTemplateOut = strTemplateOut.Replace("#MM#", strTmp);
            strTmp = dt.Day.ToString().Trim();
            strTmp = strTmp.PadLeft(2, '0');
            strTemplateOut = strTemplateOut.Replace("#DD#", strTmp);
            strTmp = dt.Hour.ToString().Trim();
            strTmp = strTmp.PadLeft(2, '0');
            strTemplateOut = strTemplateOut.Replace("#HH#", strTmp);
            strTmp = dt.Minute.ToString().Trim();
            strTmp = strTmp.PadLeft(2, '0');
            // Tokens are case-sensitive. #mm# means minutes and #MM# means month.
            strTemplateOut = strTemplateOut.Replace("#mm#", strTmp);
            strTmp = dt.Second.ToString().Trim();
            strTmp = strTmp.PadLeft(2, '0');
            strTemplateOut = strTemplateOut.Replace("#SS#", strTmp);

            return strTemplateOut;
        }

        /// <summary>
        /// Converts a text into a UTF8 memory stream.
        /// This is useful for writing (or reading) streams to/from COM components such as libCURL.NET
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="pEncoder"></param>
        /// <returns></returns>
        public static System.IO.MemoryStream String2Stream(string strText, System.Text.UTF8Encoding pEncoder = null)
        {
            if (pEncoder == null)
                pEncoder = new System.Text.UTF8Encoding();
            return new System.IO.MemoryStream(pEncoder.GetBytes(strText));
        }

        /// <summary>
        /// Converts a MemoryStream to string (guessing encoding).
        /// This is useful for writing (or reading) streams to/from COM components such as libCURL.NET
        /// </summary>
        /// <param name="pStream"></param>
        /// <param name="pEncoder"></param>
        /// <returns></returns>
        public static string Stream2String(System.IO.MemoryStream pStream, System.Text.UTF8Encoding pEncoder = null)
        {
            if (pStream == null)
                return "";
            if (pEncoder == null)
                pEncoder = new System.Text.UTF8Encoding();
            // ToArray copies only the data, and works also when the buffer is not exposed.
            return pEncoder.GetString(pStream.ToArray());
        }

    }
}
