using System;
using System.Globalization;

namespace REX.Mathematics
{
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Evaluates arithmetic typed into edit boxes: numbers, + - * /, parentheses and unary signs.
    /// </summary>
    public class REXCalculator
    {
        /// <summary>
        /// The shared calculator.
        /// </summary>
        public static REXCalculator Calculator { get; } = new REXCalculator();

        private string text, sep;
        private int pos;

        ////////////////////////////////////////////////////////////////////////////////
        // CountExpression
        /// <summary>
        /// Evaluates an expression such as "=2,5*(3-1)"; one leading '=' is skipped and separator is
        /// the decimal separator of its numbers. Malformed text throws FormatException; division
        /// by zero gives an infinity.
        /// </summary>
        public double CountExpression(string expression, string separator)
        {
            lock (this)
            {
                text = expression; sep = separator;
                pos = text.StartsWith("=") ? 1 : 0;
                double val = Sum();
                if (Peek() != '\0') throw new FormatException("Unexpected '" + text[pos] + "' in " + text);
                return val;
            }
        }

        private char Peek()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
            return pos < text.Length ? text[pos] : '\0';
        }

        private double Sum()
        {
            double val = Product();
            for (char c = Peek(); c == '+' || c == '-'; c = Peek())
            {
                pos++;
                val = c == '+' ? val + Product() : val - Product();
            }
            return val;
        }

        private double Product()
        {
            double val = Factor();
            for (char c = Peek(); c == '*' || c == '/'; c = Peek())
            {
                pos++;
                val = c == '*' ? val * Factor() : val / Factor();
            }
            return val;
        }

        private double Factor()
        {
            char c = Peek();
            if (c == '-' || c == '+') { pos++; return c == '-' ? -Factor() : Factor(); }
            if (c == '(')
            {
                pos++;
                double val = Sum();
                if (Peek() != ')') throw new FormatException("Missing ')' in " + text);
                pos++;
                return val;
            }
            // Digits with at most one separator; it is read as '.' in the invariant culture.
            string num = "";
            bool point = false;
            while (pos < text.Length)
            {
                if (char.IsDigit(text[pos])) num += text[pos++];
                else if (!point && sep.Length > 0 && string.CompareOrdinal(text, pos, sep, 0, sep.Length) == 0) { num += "."; point = true; pos += sep.Length; }
                else break;
            }
            if (num.Trim('.').Length == 0) throw new FormatException("Number expected in " + text);
            return double.Parse(num, CultureInfo.InvariantCulture);
        }

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Rounding to a step.
        /// </summary>
        public static class Rounding
        {
            /// <summary>
            /// Rounds value to the nearest multiple of increment, halves away from zero. The
            /// quotient is first cut to 9 decimals so 2.675 / 0.01 counts as the half it is meant to be.
            /// </summary>
            public static double RoundDecimal(double value, double increment)
            {
                return Math.Round(Math.Round(value / increment, 9), MidpointRounding.AwayFromZero) * increment;
            }
        }
    }
}
