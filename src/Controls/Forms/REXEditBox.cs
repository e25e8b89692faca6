using System;
using System.Collections.Generic;
using System.Drawing;
using Autodesk.REX.Framework;
using REX.Controls.Forms.CREXEditbox;

namespace REX.Controls.Forms
{
    /// <summary>
    /// The edit box of the pages: an EditBox that REXDFM fills and reads through IUnitObject.
    /// A complex box holds a list of values, separated by ComplexSeparator, of MinTokens to
    /// MaxTokens values (MaxTokens 0: no upper limit); each value is checked like a single one.
    /// </summary>
    public class REXEditBox : EditBox, IUnitObject
    {
        private bool complex;
        private REX.Controls.Common.EControlType dataType;
        private REX.Controls.Common.EOnDisable onDisable;
        private REX.Controls.Common.EFractialRound fractional;

        /// <summary>
        /// The box holds a list of values.
        /// </summary>
        public bool Complex { get { return complex; } set { complex = value; WrapBody(); } }
        /// <summary>
        /// Written between the values and splits the typed text into values.
        /// </summary>
        public string ComplexSeparator { get; set; } = ",";
        /// <summary>
        /// A space follows each separator, and a typed space also separates values.
        /// </summary>
        public bool ComplexSpaceSeparator { get; set; }
        /// <summary>
        /// The unit symbol is written after the last value only, not after each one.
        /// </summary>
        public bool ComplexUnitOnEnd { get; set; }
        public int MinTokens { get; set; }
        public int MaxTokens { get; set; }
        /// <summary>
        /// true: entering the box shows the value without its unit for editing (EditBox's own
        /// behaviour); false: the formatted text stays.
        /// </summary>
        public bool OriginalTextOnEnter { get; set; } = true;
        /// <summary>
        /// The background of the neutral and empty states.
        /// </summary>
        public Color ColorBackgroundNeutral
        {
            get { return _default_bg_neutral_color; }
            set { _default_bg_neutral_color = value; }
        }

        /// <summary>
        /// Every data type is a number, shown in EditBox's decimal mode.
        /// </summary>
        public new REX.Controls.Common.EControlType DataType
        {
            get { return dataType; }
            set
            {
                dataType = value;
                base.DataType = EditBox.EControlType.DECIMAL;
                WrapBody();
            }
        }

        /// <summary>
        /// Normal, AllowValue, ResetOriginal and eSTANDARD keep the value visible while disabled;
        /// Clear, Disable and eHIDE_FOREGROUND blank it until the box is enabled again.
        /// </summary>
        public new REX.Controls.Common.EOnDisable OnDisableAction
        {
            get { return onDisable; }
            set
            {
                onDisable = value;
                bool hide = value == REX.Controls.Common.EOnDisable.eHIDE_FOREGROUND || value == REX.Controls.Common.EOnDisable.Clear || value == REX.Controls.Common.EOnDisable.Disable;
                base.OnDisableAction = hide ? EditBox.EOnDisable.eHIDE_FOREGROUND : EditBox.EOnDisable.eSTANDARD;
            }
        }

        /// <summary>
        /// Applies to imperial data types only: None rounds to whole units, FR_MAX to 1/256,
        /// NumberOfDecimals keeps RoundingIncrement.
        /// </summary>
        public new REX.Controls.Common.EFractialRound RoundingFractional
        {
            get { return fractional; }
            set
            {
                fractional = value;
                if (value == REX.Controls.Common.EFractialRound.None) base.RoundingFractional = CREXEditbox.EFractialRound.ROUNDING_1;
                if (value == REX.Controls.Common.EFractialRound.FR_MAX) base.RoundingFractional = CREXEditbox.EFractialRound.ROUNDING_1_256;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!OriginalTextOnEnter && body != null) Refresh();
        }

        /// <summary>
        /// A complex box validates and formats through a ListBody around the body of its data
        /// type, so EditBox's own checks, colours and restore work on the whole list.
        /// </summary>
        private void WrapBody()
        {
            if (body == null) return;
            ListBody list = body as ListBody;
            if (complex && list == null) body = new ListBody(this, body);
            if (!complex && list != null) body = list.Item();
        }

        #region IUnitObject

        public void SetUnitValues(IList<double> values, string unitSymbol)
        {
            UnitSymbol = unitSymbol;
            ListBody list = body as ListBody;
            if (list != null)
            {
                list.Values = new List<double>(values);
                ValidateControl((double)values.Count);
            }
            else if (values.Count > 0) SetValue(values[0]);
        }

        public List<double> GetUnitValues()
        {
            ListBody list = body as ListBody;
            if (list != null) return new List<double>(list.Values);
            return new List<double> { GetValue() };
        }

        public void SetUnitRange(double min, double max)
        {
            // The checks are off while the limits change, so the old limits cannot reject them.
            RangeMinCheck = false;
            RangeMaxCheck = false;
            if (!double.IsNaN(min)) { RangeMin = min; RangeMinCheck = true; }
            if (!double.IsNaN(max)) { RangeMax = max; RangeMaxCheck = true; }
        }

        #endregion

        /// <summary>
        /// The body of a complex box. Like UnitText it keeps what Validate accepted and Format
        /// shows it: Validate returns the number of values, Format ignores its argument.
        /// </summary>
        private class ListBody : UnitBody
        {
            private readonly REXEditBox box;
            private readonly UnitBody item;
            public List<double> Values = new List<double>();

            public ListBody(REXEditBox box, UnitBody item)
            {
                this.box = box;
                this.item = item;
                Copy(item, this);
            }

            /// <summary>
            /// The body of one value, with the settings given to the box.
            /// </summary>
            public UnitBody Item()
            {
                Copy(this, item);
                return item;
            }

            private static void Copy(UnitBody from, UnitBody to)
            {
                to.RangeMax = from.RangeMax; to.RangeMin = from.RangeMin;
                to.RangeMaxCheck = from.RangeMaxCheck; to.RangeMinCheck = from.RangeMinCheck;
                to.Separator = from.Separator; to.UnitSymbol = from.UnitSymbol;
                to.RoundingIncrement = from.RoundingIncrement; to.RoundingFractional = from.RoundingFractional;
                to.EngineeringFormat = from.EngineeringFormat; to.Eps = from.Eps;
                to.InvalidCharacters = from.InvalidCharacters;
            }

            public override double Validate(string str)
            {
                UnitBody one = Item();
                string[] separators = box.ComplexSpaceSeparator ? new[] { box.ComplexSeparator, " " } : new[] { box.ComplexSeparator };
                List<double> values = new List<double>();
                foreach (string token in str.Split(separators, StringSplitOptions.RemoveEmptyEntries))
                {
                    // A unit standing apart after a space is not a value.
                    string t = token.Trim();
                    if (t.Length > 0 && t != UnitSymbol) values.Add(one.Validate(t));
                }
                if (values.Count < box.MinTokens || (box.MaxTokens > 0 && values.Count > box.MaxTokens))
                {
                    State = EControlState.eFORMAT;
                    throw new UnitControlException();
                }
                Values = values;
                State = EControlState.eOK;
                return values.Count;
            }

            public override string Format(double val)
            {
                UnitBody one = Item();
                List<string> parts = new List<string>();
                for (int i = 0; i < Values.Count; i++)
                {
                    string s = one.Format(Values[i]);
                    parts.Add(box.ComplexUnitOnEnd && i < Values.Count - 1 ? CleanUnits(s) : s);
                }
                State = EControlState.eOK;
                return string.Join(box.ComplexSeparator + (box.ComplexSpaceSeparator ? " " : ""), parts);
            }

            public override string CleanUnits(string text)
            {
                return UnitSymbol.Length > 0 ? text.Replace(" " + UnitSymbol, "") : text;
            }
        }
    }
}
