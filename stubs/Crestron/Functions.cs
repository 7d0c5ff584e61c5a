// Stand-in for Crestron's SIMPL+ runtime (the control processor is the host that really provides it):
// the SIMPL+ functions that a module calls. Positions are 1-based.
using System;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) => value != 0;

        public static int BoolToInt(bool value) => value ? 1 : 0;

        // Position of the first match at or after start, ignoring case; 0 when there is none.
        public static int FindNoCase(string what, string source, int start = 1) =>
            source.IndexOf(what, start - 1, StringComparison.OrdinalIgnoreCase) + 1;

        // Cuts the text from the beginning through the delimiter out of the source and returns it; "" when not found.
        public static string Remove(string delimiter, CrestronString source, int start = 1)
        {
            string text = source;
            int at = text.IndexOf(delimiter, start - 1, StringComparison.Ordinal);
            if (at < 0) return "";
            string removed = text.Substring(0, at + delimiter.Length);
            source.UpdateValue(text.Substring(removed.Length));
            return removed;
        }

        public static string Mid(string source, int start, int length)
        {
            int from = Math.Clamp(start - 1, 0, source.Length);
            return source.Substring(from, Math.Clamp(length, 0, source.Length - from));
        }

        public static string Left(string source, int length) => Mid(source, 1, length);

        public static string Right(string source, int length) => source.Substring(Math.Max(0, source.Length - length));

        // The value of the first run of digits, skipping what comes before it; 0 when there is no digit.
        public static int Atoi(string text)
        {
            int value = 0, at = 0;
            while (at < text.Length && !char.IsAsciiDigit(text[at])) at++;
            while (at < text.Length && char.IsAsciiDigit(text[at])) value = value * 10 + text[at++] - '0';
            return value;
        }

        public static void Delay(int hundredths) => Thread.Sleep(hundredths * 10);

        public static int GetLastModifiedArrayIndex(SignalEventArgs args) => (int)args.ArrayIndex;
    }
}
