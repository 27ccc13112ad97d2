using System;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Conv's coercions called as extension methods on any value.
    /// </summary>
    public static class ConvExtensions
    {
        public static string FStr(this object obj) { return Conv.FStr(obj); }
        public static int FInt(this object obj) { return Conv.FInt(obj); }
        public static long FLng(this object obj) { return Conv.FLng(obj); }
        public static double FDbl(this object obj) { return Conv.FDbl(obj); }
        public static DateTime FDate(this object obj) { return Conv.FDate(obj); }
    }
}
