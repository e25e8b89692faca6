using System.Collections.Generic;
using Autodesk.REX.Framework;
using RobotOM;

namespace REX.Common.Robot.Tools
{
    /// <summary>
    /// Copies the host's vectors (indexed from 1) to the extension's arrays and lists and back.
    /// </summary>
    public static class Converter
    {
        public static void Convert(RJointStringVector vector, ref string[] array)
        {
            array = new string[vector.Count];
            for (int i = 0; i < array.Length; i++)
                array[i] = vector.Get(i + 1);
        }

        /// <summary>
        /// Replaces the list with the first count values of the vector (as many as it holds),
        /// converted from the given interface unit to base units.
        /// </summary>
        public static void Convert(RJointDoubleVector vector, ref List<double> list, int count, EUnitType unit, REXExtension ext)
        {
            list = new List<double>();
            for (int i = 1; i <= count && i <= vector.Count; i++)
                list.Add(ext.Units.BaseFromInterface(vector.Get(i), unit));
        }

        /// <summary>
        /// Sizes the vector to the list and fills it with the values converted to the given
        /// interface unit.
        /// </summary>
        public static void Convert(List<double> list, RJointDoubleVector vector, EUnitType unit, REXExtension ext)
        {
            vector.SetSize(list.Count);
            for (int i = 0; i < list.Count; i++)
                vector.Set(i + 1, ext.Units.Interface(list[i], unit));
        }
    }
}
