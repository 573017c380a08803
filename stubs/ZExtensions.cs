// Stand-in for Z.ExtensionMethods (not served here): the string extensions the plug-in calls.
using System;

namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string text) => string.IsNullOrEmpty(text);

        public static string[] Split(this string text, string separator, StringSplitOptions options = StringSplitOptions.None) =>
            text.Split(new[] { separator }, options);
    }
}
