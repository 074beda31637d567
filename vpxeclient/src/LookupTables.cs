/*
 * Holds three static string-to-int dictionaries, each null until assigned.
 */
using System.Collections.Generic;

internal static class LookupTables
{
    internal static Dictionary<string, int> FirstMap;

    internal static Dictionary<string, int> SecondMap;

    internal static Dictionary<string, int> ThirdMap;
}
