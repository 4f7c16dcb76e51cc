/*
 * Converts between Unix timestamps in seconds and DateTime values.
 */
using System;

namespace Common
{
    public static class DateTimeExtensions
    {
        public static DateTime UnixTimeStampToDateTime( this double UnixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dtDateTime = new DateTime(1970,1,1,0,0,0,0,System.DateTimeKind.Utc);
            // The seconds are added to a UTC epoch, so 90.5 gives ninety and a half seconds past
            // it, in UTC.
            dtDateTime = dtDateTime.AddSeconds(UnixTimeStamp).ToUniversalTime();
            return dtDateTime;
        }

        public static DateTime UnixTimeStampToDateTime (this int UnixTimeStamp)
        {
            return UnixTimeStampToDateTime ((double)UnixTimeStamp);
        }

        public static int ToUnixTimeStamp (this DateTime dateTime)
        {
            // The epoch here has an unspecified Kind, and Subtract ignores Kind, so the input's
            // clock values are counted as they are. The int cast drops fractional seconds.
            return (int)dateTime.Subtract (new DateTime(1970, 1, 1)).TotalSeconds;
        }
    }
}
