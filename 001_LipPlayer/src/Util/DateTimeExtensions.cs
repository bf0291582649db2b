using System;

namespace Lip.Player.Util
{
    /// <summary>
    /// Dates are kept in UTC and shown in local time.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Four-digit year, two-digit month and day, e.g. "2019/04/01".
        /// </summary>
        public static string FormatYmd422(this DateTime date)
        {
            return date.ToLocalTime().ToString("yyyy/MM/dd");
        }

        public static string FormatYmd422(this DateTime? date, string ifNull)
        {
            return date?.FormatYmd422() ?? ifNull;
        }

        /// <summary>
        /// Month and day without leading zeros, e.g. "2019/4/1"; empty for null.
        /// </summary>
        public static string FormatYmd(this DateTime? date)
        {
            return date?.ToLocalTime().ToString("yyyy/M/d") ?? "";
        }
    }
}
