// Stand-in for the extension framework (not available here): the data-flow manager, which binds
// edit controls (IUnitObject) to unit types and moves base values in and out of them.
using System.Collections.Generic;
using System.Linq;
using Autodesk.REX.Framework;

namespace REX.Common
{
    public class REXDFM
    {
        public delegate void EventHandlerLost(IUnitObject sender);
        /// <summary>A bound control lost the focus.</summary>
        public event EventHandlerLost ControlUnitObjectLostFocus;

        class Binding
        {
            public EUnitType Type;
            public int Power;
            public double Min = double.NaN, Max = double.NaN;   // base values; NaN: not checked
            public List<double> Saved;                          // base values across a change of units
        }

        readonly REXUnits m_Units;
        readonly Dictionary<IUnitObject, Binding> m_Objects = new Dictionary<IUnitObject, Binding>();

        public REXDFM(REXUnits units) { m_Units = units; }

        /// <summary>Binds a control to a unit type (power: 2 for areas and so on).</summary>
        public void AddUnitObject(IUnitObject obj, EUnitType type, int power = 1)
        {
            if (!m_Objects.ContainsKey(obj))
                obj.LostFocus += (s, e) => ControlUnitObjectLostFocus?.Invoke(obj);
            m_Objects[obj] = new Binding { Type = type, Power = power };
            ApplyRange(obj);
        }

        public void SetBaseMinValue(IUnitObject obj, bool check, double baseValue)
        {
            m_Objects[obj].Min = check ? baseValue : double.NaN;
            ApplyRange(obj);
        }

        public void SetBaseMaxValue(IUnitObject obj, bool check, double baseValue)
        {
            m_Objects[obj].Max = check ? baseValue : double.NaN;
            ApplyRange(obj);
        }

        /// <summary>Shows a base value in the display unit with its symbol.</summary>
        public void SetDataBase(IUnitObject obj, double baseValue) => SetComplexDataBase(obj, new List<double> { baseValue });

        /// <summary>The base value of the control (its first value; 0 when it holds none).</summary>
        public double GetDataBase(IUnitObject obj) => GetComplexDataBase(obj).DefaultIfEmpty(0).First();

        /// <summary>Shows a list of base values in one control.</summary>
        public void SetComplexDataBase(IUnitObject obj, List<double> baseValues)
        {
            Binding b = m_Objects[obj];
            obj.SetUnitValues(baseValues.Select(v => m_Units.Display(v, b.Type, b.Power)).ToList(), m_Units.Symbol(b.Type));
        }

        public List<double> GetComplexDataBase(IUnitObject obj)
        {
            Binding b = m_Objects[obj];
            return obj.GetUnitValues().Select(v => m_Units.Base(v, b.Type, b.Power)).ToList();
        }

        /// <summary>Before the units change: keeps the base values of every bound control.</summary>
        public void BeforeParamsChange()
        {
            foreach (var o in m_Objects)
                o.Value.Saved = GetComplexDataBase(o.Key);
        }

        /// <summary>After the units change: shows the kept values and the ranges in the new units.</summary>
        public void AfterParamsChange()
        {
            foreach (var o in m_Objects)
            {
                ApplyRange(o.Key);
                if (o.Value.Saved != null)
                    SetComplexDataBase(o.Key, o.Value.Saved);
                o.Value.Saved = null;
            }
        }

        void ApplyRange(IUnitObject obj)
        {
            Binding b = m_Objects[obj];
            obj.SetUnitRange(m_Units.Display(b.Min, b.Type, b.Power), m_Units.Display(b.Max, b.Type, b.Power));
        }
    }
}
