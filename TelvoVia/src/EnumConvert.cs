/*
 * Parses text values into bool and DateTime, treating "yes" or "true" as true and "never" as
 * DateTime.MinValue.
 */
using System;

namespace TelvoVia
{
    static partial class EnumConvert
    {
        public static bool toBoolean(String st)
        {
            // Lowercasing makes "YES" or "True" match; any other text yields false.
            switch (st.ToLower())
            {
                case ("yes"):
                case ("true"):
                    return (true);
                default:
                    return (false);
            }
        }
        public static DateTime ToDateTime(String st)
        {
            // This comparison is case-sensitive, so "Never" goes on to Convert.ToDateTime.
            if (st == "never")
                return (DateTime.MinValue);
            return (Convert.ToDateTime(st));
        }
    }
}
