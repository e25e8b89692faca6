/*
 * Holds shared math constants, including a tolerance and angle unit conversion factors.
 */
namespace REX.Common.Math
{
    internal static class REXConstData
    {
        public const double pi = 3.141592653589793;
        public const double Epsilon = 1e-5;
        /// <summary>
        /// Multiplying degrees by this gives radians, for example 90 * DegToRad = pi / 2.
        /// </summary>
        public const double DegToRad = pi / 180;
        public const double RadToDeg = 180 / pi;
    }
}
