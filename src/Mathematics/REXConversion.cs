using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace REX.Mathematics
{
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Conversions between values and the text of edit boxes. Imperial values are in feet; mode 0
    /// is feet and inches (2' -6 1/2"), mode 1 is inches (30 1/2"). Fractions go down to 1/256".
    /// </summary>
    public static class REXConversion
    {
        ////////////////////////////////////////////////////////////////////////////////
        // ToDouble
        /// <summary>
        /// Reads imperial text, or an expression after '=', into feet. Marks: ' feet, " inches;
        /// a number without a mark is feet in mode 0 and inches in mode 1. Outside expressions
        /// the text is one length, where a '-' after the feet only joins the inches (2'-6" is
        /// 2.5). Invalid text throws FormatException.
        /// </summary>
        public static double ToDouble(string text, int mode)
        {
            text = text.Trim();
            if (!text.StartsWith("=") && !Regex.IsMatch(text, @"^[-+]?(?:" + REXFormat.Imperial.Length(false) + ")$"))
                throw new FormatException("Not a length: " + text);
            double val = REXCalculator.Calculator.CountExpression(REXFormat.Imperial.ToExpression(text, mode == 0), ".");
            return mode == 0 ? val : val / 12.0d;
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Format
        /// <summary>
        /// Writes feet as fractional imperial text after rounding to increment (feet; 0 leaves the
        /// value): mode 0 2' -6 1/2", mode 1 30 1/2".
        /// </summary>
        public static string Format(double value, double increment, int mode)
        {
            if (increment > 0) value = REXCalculator.Rounding.RoundDecimal(value, increment);
            long n = (long)Math.Round(Math.Abs(value) * 12 * 256), num = n % 256, den = 256;
            while (num > 0 && num % 2 == 0) { num /= 2; den /= 2; }
            long inches = n / 256;
            if (mode == 0) inches %= 12;
            string res = num == 0 ? inches.ToString() : (inches > 0 ? inches + " " : "") + num + "/" + den;
            if (mode == 0) res = n / 256 / 12 + "' -" + res;
            return (n > 0 && value < 0 ? "-" : "") + res + "\"";
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Format
        /// <summary>
        /// Writes a decimal number in the current culture with as many decimals as increment has
        /// (10 at most). Engineering shows NN.NNNE+NN with an exponent that is a multiple of 3.
        /// trimZeros drops trailing zeros of the decimals.
        /// </summary>
        public static string Format(double value, double increment, bool engineering, bool trimZeros)
        {
            int exp = 0, dec = 0;
            if (engineering && value != 0)
            {
                exp = (int)Math.Floor(Math.Log10(Math.Abs(value)) / 3) * 3;
                value /= Math.Pow(10, exp);
            }
            if (engineering) dec = 3;
            else for (; dec < 10; dec++)
            {
                double x = increment * Math.Pow(10, dec);
                if (Math.Round(x) > 0 && Math.Abs(x - Math.Round(x)) < 1e-6) break;
            }
            string res = value.ToString("F" + dec), sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            if (trimZeros && dec > 0)
            {
                res = res.TrimEnd('0');
                if (res.EndsWith(sep)) res = res.Substring(0, res.Length - sep.Length);
            }
            return engineering ? res + "E" + exp.ToString("+00;-00") : res;
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Text layouts.
    /// </summary>
    public static class REXFormat
    {
        /// <summary>
        /// Feet-and-inches text.
        /// </summary>
        public static class Imperial
        {
            ////////////////////////////////////////////////////////////////////////////////
            // GetStringInInches
            /// <summary>
            /// Rewrites feet-and-inches text as an expression in inches, e.g. 2'-6 1/2" gives
            /// "=(2*12+6+1/2)". Numbers without a mark stay as they are (inches).
            /// </summary>
            public static string GetStringInInches(string text)
            {
                return ToExpression(text.Trim(), false);
            }

            /// <summary>
            /// One length: feet with optional inches (f, i, n/d), or inches (q marks the ").
            /// Outside expressions a '-' may join the feet and the inches.
            /// </summary>
            internal static string Length(bool expression)
            {
                const string inch = @"(?:(?<n>\d+)/(?<d>\d+)|(?<i>\d*[.,]?\d+)(?:\s+(?<n>\d+)/(?<d>\d+))?)";
                return @"(?<f>\d*[.,]?\d+)\s*'" + (expression ? "" : @"(?:\s*-)?") + @"\s*(?:" + inch + @"\s*""?)?|" + inch + @"\s*(?<q>"")?";
            }

            /// <summary>
            /// Rewrites each length in text as arithmetic in feet or in inches; the result starts with '='.
            /// </summary>
            internal static string ToExpression(string text, bool feet)
            {
                bool expr = text.StartsWith("=");
                return "=" + Regex.Replace(expr ? text.Substring(1) : text, Length(expr), m =>
                {
                    string f = m.Groups["f"].Value, n = m.Groups["n"].Value;
                    string inch = (m.Groups["i"].Success ? m.Groups["i"].Value : "0") + (n.Length > 0 ? "+" + n + "/" + m.Groups["d"].Value : "");
                    if (f.Length == 0 && !m.Groups["q"].Success) return "(" + inch + ")";
                    if (f.Length == 0) f = "0";
                    return feet ? "(" + f + "+(" + inch + ")/12)" : "(" + f + "*12+" + inch + ")";
                });
            }
        }
    }
}
