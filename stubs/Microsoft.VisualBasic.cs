// Small working replacement for the parts of Microsoft.VisualBasic.dll that the game calls.
// Debian's Mono has no Microsoft.VisualBasic.dll and NuGet serves only a netstandard one without
// VBMath, Strings.InStr or Information, so these few members are written here from their callers.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod
    {
        Binary = 0,
        Text = 1
    }

    public static class Conversion
    {
        // The leading number of a text: "+10%" is 10, "-5%" is -5, "" or "?" is 0.
        public static double Val(string inputStr)
        {
            if (inputStr == null)
                return 0;
            string s = inputStr.Replace(" ", "").Replace("\t", "");
            int i = 0;
            if (i < s.Length && (s[i] == '+' || s[i] == '-'))
                i++;
            while (i < s.Length && char.IsDigit(s[i]))
                i++;
            if (i < s.Length && s[i] == '.')
            {
                i++;
                while (i < s.Length && char.IsDigit(s[i]))
                    i++;
            }
            double value;
            double.TryParse(s.Substring(0, i), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static double Val(object expression)
        {
            return Val(Convert.ToString(expression, CultureInfo.InvariantCulture));
        }

        // A number as text, with a leading space where the sign would stand.
        public static string Str(int number)
        {
            return number < 0 ? number.ToString(CultureInfo.InvariantCulture) : " " + number.ToString(CultureInfo.InvariantCulture);
        }
    }

    public static class Strings
    {
        // 1-based position of searched in text, 0 when not found.
        public static int InStr(string text, string searched, CompareMethod compare = CompareMethod.Binary)
        {
            return InStr(1, text, searched, compare);
        }

        public static int InStr(int start, string text, string searched, CompareMethod compare = CompareMethod.Binary)
        {
            text = text ?? "";
            searched = searched ?? "";
            if (start > text.Length)
                return 0;
            if (searched.Length == 0)
                return start;
            int index = text.IndexOf(searched, start - 1, compare == CompareMethod.Text ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
            return index + 1;
        }

        // 1-based substring.
        public static string Mid(string text, int start, int length)
        {
            text = text ?? "";
            if (start > text.Length)
                return "";
            return text.Substring(start - 1, Math.Min(length, text.Length - start + 1));
        }

        public static string Mid(string text, int start)
        {
            return Mid(text, start, int.MaxValue);
        }

        public static string Left(string text, int length)
        {
            text = text ?? "";
            return text.Substring(0, Math.Min(length, text.Length));
        }

        public static string Trim(string text)
        {
            return (text ?? "").Trim(' ');
        }

        public static string LCase(string text)
        {
            return (text ?? "").ToLowerInvariant();
        }
    }

    public static class Information
    {
        public static bool IsNothing(object expression)
        {
            return expression == null;
        }
    }

    // The seeded random generator of Rnd and Randomize: Rnd with a negative number restarts it from that number,
    // Randomize mixes a seed into it, and Rnd() gives the next value in [0, 1).
    public static class VBMath
    {
        private static int state = 0x50000;

        public static float Rnd()
        {
            return Rnd(1f);
        }

        public static float Rnd(float number)
        {
            if (number < 0)
                state = BitConverter.ToInt32(BitConverter.GetBytes(number), 0) & 0xFFFFFF;
            else if (number > 0)
                state = (int)((state * 1103515245L + 12345L) & 0xFFFFFF);
            return state / 16777216f;
        }

        public static void Randomize(double number)
        {
            long bits = BitConverter.DoubleToInt64Bits(number);
            state = (int)((state ^ (bits >> 32) ^ bits) & 0xFFFFFF);
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class StringType
    {
        // 0 when equal, as string comparison in VB: null counts as "".
        public static int StrCmp(string left, string right, bool textCompare)
        {
            return Operators.CompareString(left, right, textCompare);
        }
    }

    public static class Operators
    {
        public static int CompareString(string left, string right, bool textCompare)
        {
            return string.Compare(left ?? "", right ?? "", textCompare ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }
    }
}
