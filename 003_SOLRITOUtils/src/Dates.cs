using System;
using System.Globalization;

namespace SOLRITO.Utils
{
    public static class Dates
    {
        /// <summary>
        /// Reads a date written as digits "yyyyMMdd", e.g. "20301231" gives 31 December 2030; text
        /// that is not such a date gives datDefault.
        /// </summary>
        public static DateTime BuildDateTime(string strDate, DateTime datDefault)
        {
            DateTime datResult;
            if (DateTime.TryParseExact(Conv.FStr(strDate), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out datResult))
                return datResult;
            return datDefault;
        }
    }
}
