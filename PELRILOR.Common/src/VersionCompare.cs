/*
 * Reduces Version.CompareTo to exactly -1, 0 or 1 through Math.Sign; a null b counts as lower, so
 * the result is 1.
 */
using System;

namespace PELRILOR.Common
{
    /// <summary>
    /// 版本比较
    /// </summary>
    public static class VersionCompare
    {
        /// <summary>
        /// a高于b返回1，相同返回0，低于返回-1
        /// </summary>
        public static int Compare(Version a, Version b)
        {
            return Math.Sign(a.CompareTo(b));
        }
    }
}
