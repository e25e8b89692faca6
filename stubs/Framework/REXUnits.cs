// Stand-in for the extension framework (not available here): units. Base values are SI; every
// conversion comes from the one table of units below and the display unit of each unit type.
using System;
using System.Collections.Generic;
using Autodesk.Common;

namespace Autodesk.REX.Framework
{
    /// <summary>Unit types (the display unit of each is a preference) and, named eUT_ + symbol, fixed units.</summary>
    public enum EUnitType { UT_LENGTH, UT_Length_Additional, Dimension, UT_Count, Dimensionless, eUT_mm, UT_Angle }

    public enum REXUnitsDisplayTypes { METRIC, FRACTIONAL_INCHES, FRACTIONAL_FEET_INCHES }

    public class REXUnits
    {
        /// <summary>The units: symbol, how many of them make one SI unit (metre, radian), decimals shown. "" is no unit (counts).</summary>
        static readonly Dictionary<string, (double PerBase, int Decimals)> Table = new Dictionary<string, (double, int)>
        {
            [""] = (1, 0), ["m"] = (1, 3), ["cm"] = (100, 1), ["mm"] = (1000, 1), ["deg"] = (180 / Math.PI, 2),
        };

        readonly REXApplication m_App;
        Dictionary<EUnitType, string> m_Display;

        public REXUnits(REXApplication app)
        {
            m_App = app;
            ReadPreferences();
            UnitsBase = new REXUnitsBase(this);
        }

        /// <summary>Takes the display units from the host's preferences.</summary>
        internal void ReadPreferences() => m_Display = new Dictionary<EUnitType, string>(m_App.DisplayUnits);

        public REXUnitsBase UnitsBase { get; }

        /// <summary>The symbol of the display unit of a type, or of the fixed unit eUT_symbol; "" for none.</summary>
        public string Symbol(EUnitType type)
        {
            string name = type.ToString();
            return m_Display.TryGetValue(type, out string s) ? s : name.StartsWith("eUT_") ? name.Substring(4) : "";
        }

        static double PerBase(string symbol, int power) => Math.Pow(Table[symbol].PerBase, power);

        public double Display(double baseValue, EUnitType type, int power = 1) => baseValue * PerBase(Symbol(type), power);
        public double Base(double displayValue, EUnitType type, int power = 1) => displayValue / PerBase(Symbol(type), power);

        /// <summary>A base value in the host's unit (eUT_mm: millimetres).</summary>
        public double Interface(double baseValue, EUnitType unit) => Display(baseValue, unit);
        public double BaseFromInterface(double value, EUnitType unit) => Base(value, unit);

        // Name-based calls: a unit name is a unit type's name, with or without its "UT_" (e.g. "Length").
        internal EUnitType? TypeOf(string name) =>
            !string.IsNullOrEmpty(name) && (Enum.TryParse(name, true, out EUnitType t) || Enum.TryParse("UT_" + name, true, out t)) ? t : (EUnitType?)null;
        internal string SymbolOf(string name) => TypeOf(name) is EUnitType t ? Symbol(t) : "";

        public double Display(double baseValue, string nameUnit, int power) => baseValue * PerBase(SymbolOf(nameUnit), power);
        public double Base(double displayValue, string nameUnit, int power) => displayValue / PerBase(SymbolOf(nameUnit), power);

        // I2D/D2I: interface (work-context) value to display value and back; every work context
        // of this stand-in holds base values.
        public double I2D(double value, string nameUnit, int power, REXInterfaceType context) => Display(value, nameUnit, power);
        public double I2D(double value, string nameUnit, int power, string contextName) => Display(value, nameUnit, power);
        public double D2I(double value, string nameUnit, int power, REXInterfaceType context) => Base(value, nameUnit, power);
        public double D2I(double value, string nameUnit, int power, string contextName) => Base(value, nameUnit, power);

        public string DisplayName(string nameUnit) => DisplayName(nameUnit, 1);
        public string DisplayName(string nameUnit, int power)
        {
            string s = SymbolOf(nameUnit);
            return power == 1 || s == "" ? s : s + power;
        }

        /// <summary>A display value as text with the decimals of its unit.</summary>
        public string FormatDisplayValue(string nameUnit, double value) =>
            value.ToString("F" + Table[SymbolOf(nameUnit)].Decimals, AResourcesControlCultureManager.UserCurrentUICulture);

        internal int Decimals(string nameUnit) => Table[SymbolOf(nameUnit)].Decimals;
    }

    /// <summary>Display settings of the units by name.</summary>
    public class REXUnitsBase
    {
        readonly REXUnits m_Units;
        internal REXUnitsBase(REXUnits units) { m_Units = units; }

        /// <summary>No unit of the table is shown in exponential form.</summary>
        public bool Exponential(string nameUnit) => false;
        /// <summary>Every unit of the table is metric, shown as a decimal number.</summary>
        public REXUnitsDisplayTypes DisplayType(string nameUnit) => REXUnitsDisplayTypes.METRIC;
        public string DecimalSeparatorDisplay => AResourcesControlCultureManager.UserCurrentUICulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>The rounding step of a unit: one unit of its last decimal shown.</summary>
        public double Precision(string nameUnit, int power) => Math.Pow(10, -m_Units.Decimals(nameUnit));
    }
}
