// Stand-in for the extension framework (not available here): the contract between REXDFM and an
// edit control that shows one value, or a list of values, of one unit type.
using System;
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
    public interface IUnitObject
    {
        /// <summary>Shows the values, given in the display unit, with the unit's symbol (empty for none).</summary>
        void SetUnitValues(IList<double> values, string unitSymbol);
        /// <summary>The values the control holds, in the display unit.</summary>
        List<double> GetUnitValues();
        /// <summary>The accepted range in the display unit; double.NaN leaves that side open.</summary>
        void SetUnitRange(double min, double max);
        /// <summary>Raised when the control loses the focus (REXDFM.ControlUnitObjectLostFocus follows it).</summary>
        event EventHandler LostFocus;
    }
}
