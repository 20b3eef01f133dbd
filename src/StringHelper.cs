/*
 * GetBetween returns the text between the first start and the next end after it, or an empty
 * string when either is not there.
 */
using System;

namespace Obsalin;

public static class StringHelper
{
    public static string GetBetween(string text, string start, string end)
    {
        int from = text.IndexOf(start, StringComparison.Ordinal);
        if (from < 0) return "";
        from += start.Length;
        int to = text.IndexOf(end, from, StringComparison.Ordinal);
        return to < 0 ? "" : text.Substring(from, to - from);
    }
}
