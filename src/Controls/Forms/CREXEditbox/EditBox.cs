using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;


namespace REX.Controls.Forms.CREXEditbox
{
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// This is main class for the collection of TEST_UNIT_CONTROLs
    /// TEST_UNIT_CONTROLs are REXControls, which has embeded functionality of 
    /// recalculating the correct input values and formatting them during OnLeave 
    /// action (displaing imperial values in fraction format).
    /// 9_2_2015
    /// This is:  EditBox_Base.cs
    /// Original: DisplayUnitsControl.cs
    /// 
    /// </summary>

    ////////////////////////////////////////////////////////////////////////////////
    // DisplayUnitsControl
    /// <summary>
    /// The later EditBox, all properties are generating builder, changing and creating new instance of appropriate TEST_UNIT_CONTROL_Control.
    /// 
    /// Please read descrips properties carefully. 
    /// There are two imortant flags OnDisableAction which ensure masking of input within the EditBox and 
    /// RememberCorrect which ensures appropriate offering of the last correct value to the User.
    /// 
    /// Two of the most important methodes are Refresh which should updates all input information onto the EditBoxu
    /// and Text which ensures that we will get the correct value from the EditBox for the further calculations.
    /// 
    /// </summary>
    public class EditBox : TextBox
    {
        bool makesel = false;
        protected UnitBody body;

        ////////////////////////////////////////////////////////////////////////////////

        // Enum EOnDisable 
        /// <summary>
        /// This enumerator is used for the distinguishing of situations when the EditBox is grayed out.
        /// 
        /// </summary>
        public enum EOnDisable
        {
            // Do not use
            eSTANDARD,
            // During this mode EditBox will empty the foreground during the disable action.
            eHIDE_FOREGROUND
        }
        ////////////////////////////////////////////////////////////////////////////////

        // Enum EControlType 
        /// <summary>
        /// This enumerator is used for setting the EditBox to correct Data type mode.
        /// 
        /// </summary>
        public enum EControlType
        {
            /// <summary>
            /// Decimal format mode
            /// </summary>
            DECIMAL,
            /// <summary>
            /// Imperial Mode: Fraction - inches
            /// </summary>
            IMPERIAL_FRACTIONAL_INCHES,
            /// <summary>
            /// Imperial Mode: Fraction - feet and inches
            /// </summary>
            IMPERIAL_FRACTIONAL_FEET_INCHES,
            /// <summary>
            /// Text mode EditBox
            /// </summary>
            TEXT
        }

        ////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Default constructor for EditBox Control.
        /// 
        /// </summary>
        public EditBox()
        {
            _default_bg_color_ok = Color.LightGreen;
            _default_bg_color_error = Color.LightCoral;
            _default_bg_disabled_color = Color.LightGray;
            _default_bg_disabled_standard_color = Color.LightBlue;
            _correct_value = "";
            orig_text = "";
            // NegativeInfinity marks that no value has been validated yet. GetValue returns it
            // until the first success.
            orig_value = double.NegativeInfinity;
            InitializeComponent();
            // This is read after InitializeComponent and before any state colour is applied. It
            // holds the TextBox's own background, used for the neutral and empty states.
            _default_bg_neutral_color = base.BackColor;
        }

        #region Private_Members

        /// <summary>
        /// Represents original standard color for the Control.
        /// 
        /// </summary>
        protected Color _default_bg_neutral_color;
        /// <summary>
        /// Represents default ColorBackgroundOK property value.
        /// 
        /// </summary>
        private Color _default_bg_color_ok;
        /// <summary>
        /// Represents default ColorBackgroundError property value.
        /// 
        /// </summary>
        private Color _default_bg_color_error;
        /// <summary>
        /// Represents default ColorBackgroundDisabled property value.
        /// 
        /// </summary>
        private Color _default_bg_disabled_color;
        /// <summary>
        /// Represents default ColorBackgroundStandard property value.
        /// 
        /// </summary>
        private Color _default_bg_disabled_standard_color;
        /// <summary>
        /// Represenst background color when the data in the editbox are correct,
        /// but not in proper format.
        /// 
        /// </summary>
        private Color _bg_color_ok;
        /// <summary>
        /// Represents background color when the data is not correct and none old
        /// values for recal are present
        /// 
        /// </summary>
        private Color _bg_color_error;
        /// <summary>
        /// Represents background color when the UnitControl is disabled.
        /// 
        /// </summary>
        private Color _bg_color_disabled;
        /// <summary>
        /// Represents background color when the UnitControl is disabled in standard
        /// regime when OnDisableAction is set to eSTANDARD.
        /// 
        /// </summary>
        private Color _bg_color_disabled_standard;
        /// <summary>
        /// Represents currently used UnitControl type.
        /// 
        /// </summary>
        private EControlType _data_type;
        /// <summary>
        /// Represent currently selected mode of unit control actions used during
        /// disabled state.
        /// 
        /// </summary>
        private EOnDisable _ondisable;
        /// <summary>
        /// Represents information about the need of remembering last corect value.
        /// 
        /// </summary>
        private bool _remember_correct;
        /// <summary>
        /// Represenst last correct saved value.
        /// 
        /// </summary>
        private string _correct_value;
        private string orig_text;
        /// <summary>
        /// Contains copy of correct saved value which is normalized to the double representation.
        /// 
        /// </summary>
        protected double orig_value;
        private bool _leaving;
        private bool _ignoreEvent; 
        #endregion


        ////////////////////////////////////////////////////////////////////////////////
        // ControlState
        /// <summary>
        /// Returns current state of the unit control.
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public EControlState ControlState
        {
            get
            {
                // Before DataType is first assigned there is no body, and the state reads eEMPTY.
                if (body == null) return EControlState.eEMPTY;
                return body.State;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Make
        /// <summary>
        /// Helper function which is responcible for creating instance of proper control unit class 
        /// according to current state of DataType property.
        /// </summary>
        private UnitBody Make()
        {
            switch (DataType)
            {
                case EControlType.DECIMAL:
                    body = new UnitMetricDecimal();
                    break;
                case EControlType.IMPERIAL_FRACTIONAL_FEET_INCHES:
                    body = new UnitImperialFractialFeet();
                    break;
                case EControlType.IMPERIAL_FRACTIONAL_INCHES:
                    body = new UnitImperialFractialInches();
                    break;
                case EControlType.TEXT:
                    body = new UnitText();
                    break;
            }
            return body;
        }

        ////////////////////////////////////////////////////////////////////////////////
        // DisplayUnitsControl_TextChanged
        /// <summary>
        /// Default event which please do not write here any other functionality only new functions 
        /// which are connected to the concrete action. 
        /// </summary>
        private void DisplayUnitsControl_TextChanged(object sender, EventArgs e)
        {
            if (_ignoreEvent) return;
            try
            {
                // Empty text counts as an error only when a minimum or maximum check is on.
                // Otherwise it is the neutral eEMPTY state.
                if (this.Text.Length == 0) if (RangeMaxCheck || RangeMinCheck) throw new Exception();
                if (this.Text.Length == 0)
                {
                    SetBackColor(_default_bg_neutral_color);
                    body.State = EControlState.eEMPTY;
                }
                else
                {
                    // Each valid keystroke updates orig_value, so GetValue returns the typed value
                    // before the control is left. The text is not reformatted here.
                    orig_value = body.Validate(Text);
                    // During Leave the colour is reset to neutral, because the Leave validation
                    // decides the final colour.
                    if (!_leaving) SetBackColor(ColorBackgroundOK); else SetBackColor(_default_bg_neutral_color);                    
                    body.State = EControlState.eOK;
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here as eFORMAT, including the eRANGE_MIN or eRANGE_MAX state
                // that CheckRange set before throwing.
                body.State = EControlState.eFORMAT;
                if (!_leaving) SetBackColor(ColorBackgroundError); else SetBackColor(_default_bg_neutral_color);
            }
        }


        ////////////////////////////////////////////////////////////////////////////////
        // ValidateControl
        /// <summary>
        /// Main validation function for the current content in textbox.
        /// </summary>
        protected void ValidateControl()
        {
            // Empty text goes through the string overload only when a range check is on. There it
            // fails and is restored or marked as an error.
            if (this.Text.Length == 0)
            {
                if (RangeMinCheck || RangeMaxCheck)
                {
                    ValidateControl(Text);
                }
                else
                {
                    SetBackColor(_default_bg_neutral_color);
                    body.State = EControlState.eEMPTY;
                }
            }
            else
            {
                ValidateControl(Text);
            }
        }
        ////////////////////////////////////////////////////////////////////////////////
        // ValidateControl
        /// <summary>
        /// Secondary validation function which takes as an argument arbitrary string intances 
        /// for validation.
        /// </summary>
        protected void ValidateControl(string text)
        {
            try
            {
                if (text.Length == 0) if (RangeMaxCheck || RangeMinCheck) throw new Exception();
                double temp = body.Validate(text);
                // NaN and values beyond the Int64 range (about ±9.22e18) are invalid. Outside
                // Leave they only mark the box as an error and keep the typed text.
                if (double.IsNaN(temp) || temp > System.Int64.MaxValue || temp < System.Int64.MinValue)
                {
                    if (_leaving) this.DoRestoreIfNessesary();
                    else
                    {
                        SetBackColor(ColorBackgroundError);
                        body.State = EControlState.eFORMAT;
                    }
                    return;
                }
                orig_value = temp;
                // The text is replaced by the body's formatted result, so an expression such as
                // "=2*3" is shown as its value, not as typed. CorrectValue then holds that
                // formatted text.
                SetText(body.Format(temp));
                CorrectValue = base.Text;
                SetBackColor(_default_bg_neutral_color);
            }
            catch (Exception ex)
            {
                // Any exception from Validate or Format, or empty text under a range check, goes
                // to restore-or-error regardless of _leaving.
                DoRestoreIfNessesary();
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // ValidateControl
        /// <summary>
        /// Tertiary validation function which take only double values as an aguments.
        /// </summary>
        protected void ValidateControl(double val)
        {
            try
            {
                // Values given here bypass body.Validate, so the RangeMin and RangeMax limits of
                // CheckRange are not applied. Only NaN and the Int64 bounds are checked.
                if (double.IsNaN(val) || val > System.Int64.MaxValue || val < System.Int64.MinValue)
                {
                    if (_leaving) this.DoRestoreIfNessesary();
                    else
                    {
                        SetBackColor(ColorBackgroundError);
                        body.State = EControlState.eFORMAT;
                    }
                    return;
                }
                orig_value = val;
                string temp = body.Format(val);
                this.SetText(temp);
                SetBackColor(_default_bg_neutral_color);
                CorrectValue = temp;
            }
            catch (Exception ex)
            {
                this.DoRestoreIfNessesary();
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // DoRestoreIfNessesary
        /// <summary>
        /// Helper function which restores content from saved values eather last correct 
        /// or from CorrectValue property
        /// </summary>
        private void DoRestoreIfNessesary()
        {
            // With RememberCorrect the last formatted correct text is put back, and SetText marks
            // the state eOK.
            if (this.RememberCorrect)
            {
                SetBackColor(_default_bg_neutral_color);
                SetText(CorrectValue);
                // Restore orig numeric value
                try
                {
                    // orig_value is re-derived from the restored text so GetValue matches what is
                    // shown. If that text no longer validates, for example after the limits
                    // changed, orig_value keeps its previous value. With no correct value saved
                    // yet the box is emptied, and so are the value and the state.
                    orig_value = body.Validate(CorrectValue);
                }
                catch (Exception ex)
                {
                    if (CorrectValue.Length == 0) { orig_value = double.NegativeInfinity; body.State = EControlState.eEMPTY; }
                }
            }
            else
            {
                // Without RememberCorrect the invalid text stays in the box, and only the state
                // and colour mark it.
                body.State = EControlState.eFORMAT;
                SetBackColor(ColorBackgroundError);
            }
        }

        private void DisplayUnitsControl_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void DisplayUnitsControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter on an empty box does nothing, so range checks on empty text run only on
                // Leave.
                if (this.Text.Length > 0) ValidateControl();
            }
        }

        private void DisplayUnitsControl_Leave(object sender, EventArgs e)
        {
            // While _leaving is set, NaN or out-of-range input is restored through
            // DoRestoreIfNessesary instead of only being coloured. TextChanged also shows no OK or
            // error colour during the reformat.
            _leaving = true;
            ValidateControl();
            _leaving = false;
        }

        private void EditBox_Enter(object sender, EventArgs e)
        {
            // The unit suffix added by Format is removed on entry so only the number is edited,
            // and the state stays as it was. makesel arms the select-all on the next mouse release.
            if (body != null) { var state = body.State; this.SetText(body.CleanUnits(Text)); body.State = state; }
            makesel = true;
        }

        private void EditBox_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void EditBox_GotFocus(object sender, EventArgs e)
        {
            this.Select(0, this.Text.Length);
        }

        private void EditBox_MouseUp(object sender, MouseEventArgs e)
        {
            // A click that enters the box places the caret where clicked. The whole text is
            // selected only when the caret lands at the end, so a click inside the text still
            // positions the caret.
            if (makesel)
            {
                makesel = false;
                if (((TextBox)sender).SelectionStart == ((TextBox)sender).Text.Length)
                {
                    ((TextBox)sender).SelectAll();
                }
            }
        }


        ////////////////////////////////////////////////////////////////////////////////
        // SetValue
        /// <summary>
        /// Main method to ensure value setting of the unit control.
        /// </summary>
        public void SetValue(double value)
        {
            ValidateControl(value);
        }

        ////////////////////////////////////////////////////////////////////////////////
        // SetValue
        /// <summary>
        /// Main method to ensure string setting of the unit control.
        /// </summary>
        public void SetValue(string value)
        {
            // A string is validated and formatted like typed input. On failure it is restored or
            // marked as an error according to RememberCorrect.
            ValidateControl(value);
        }

        ////////////////////////////////////////////////////////////////////////////////
        // GetValue 
        /// <summary>
        /// Main method to get the last correct double value from the Unit Control.
        /// On fail returns double.NegativeInfinity
        /// </summary>
        public double GetValue()
        {
            try
            {
                // This returns the last valid value, which may come from typing not yet confirmed,
                // or NegativeInfinity.
                return this.orig_value;
            }
            catch (Exception ex)
            {
                body.State = EControlState.eFORMAT;
                return double.NegativeInfinity;
            }
        }


        ////////////////////////////////////////////////////////////////////////////////
        // GetState
        /// <summary>
        /// Main method to get state of Unit Control
        /// </summary>
        public EControlState GetState()
        {
            return this.ControlState;
        }

        ////////////////////////////////////////////////////////////////////////////////
        // RefreshDisableState
        /// <summary>
        /// Helper method to refresh Content of the unit control according user chosed method of
        /// disable action and internal mask status information.
        /// </summary>
        private void RefreshDisableState()
        {
            // In eSTANDARD the saved text is shown with events suppressed, so no revalidation or
            // state change happens.
            if ((OnDisableAction == EOnDisable.eSTANDARD && !this.Enabled))
            {
                _ignoreEvent = true;
                    base.Text = orig_text;
                    this.BackColor = ColorBackgroundStandard;
                _ignoreEvent = false;
            }
            if ((OnDisableAction == EOnDisable.eHIDE_FOREGROUND) && !this.Enabled)
            {
                // In eHIDE_FOREGROUND non-empty text is saved and blanked. An empty box only gets
                // the disabled colour.
                if (this.Text != "") disableText(); else this.BackColor = ColorBackgroundDisabled;
            }
        }
        private void disableText()
        {
            orig_text = this.Text;
            var state = ControlState;
            base.Text = "";
            this.BackColor = this.ColorBackgroundDisabled;
            // Clearing base.Text here is not suppressed, so TextChanged runs and overwrites the
            // state with eEMPTY, or with eFORMAT when a range check is on. The state read before
            // clearing is put back, so hiding the text does not change ControlState. This only
            // runs while disabled, so the colour calls in that handler have no effect.
            body.State = state;
        }
        private void enableText()
        {
            // When no text was saved, the current text is left as it is.
            if (orig_text.Length > 0) this.SetText(orig_text);
            // enableText is also called from OnDisableAction while disabled. In that case the
            // background is left alone.
            if (Enabled) BackColor = _default_bg_neutral_color;
        }

        ////////////////////////////////////////////////////////////////////////////////
        // GetLastCorrectValueStr
        /// <summary>
        /// Method returns last correct value as a string for offering purposes.
        /// </summary>
        public string GetLastCorrectValueStr()
        {
            // This formats orig_value with the current rounding, so after rounding settings change
            // it can differ from CorrectValue.
            return body.Format(this.orig_value);
        }


        #region Content modification

        ////////////////////////////////////////////////////////////////////////////////
        // SetBackColor
        /// <summary>
        /// Helper method for setting colors for the controls, masks coloring when setted to disabled.
        /// </summary>
        private void SetBackColor(Color col)
        {
            // Colours change only while enabled, so validation during a disabled state never
            // replaces the disabled or standard colour.
            if (Enabled) this.BackColor = col;
        }

        ////////////////////////////////////////////////////////////////////////////////
        // SetText
        /// <summary>
        /// Helper function for setting content for the control, masks coloring when setted to disabled.
        /// </summary>
        private void SetText(string val)
        {
            // TextBox raises TextChanged on every write to base.Text. This flag keeps
            // DisplayUnitsControl_TextChanged from validating text the control writes itself, such
            // as formatted output that already carries a unit suffix.
            _ignoreEvent = true;
            if (!Enabled) // Reads Enabled property
            {
                // While disabled the value is always kept in orig_text so enableText can show it
                // again. With eHIDE_FOREGROUND the visible text stays blank.
                this.orig_text = val;
                if (this.OnDisableAction == EOnDisable.eSTANDARD)
                {
                    base.Text = val;
                }
            }
            else
            {
                this.orig_text = val;
                base.Text = val;
            }
            // State becomes eOK on every write, even for restored text or text stored while
            // disabled. A caller that needs another state must set it after this call.
            body.State = EControlState.eOK;
            _ignoreEvent = false;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Refresh
        /// <summary>
        /// Function which re-evaluate contents of the unit control.
        /// </summary>
        public override void Refresh()
        {
            _leaving = true;
            // The text is rewritten from orig_value, so text typed but not yet valid is replaced.
            SetText(body.Format(this.orig_value));
            _leaving = false;
        }

        #endregion
        #region Properties

        ////////////////////////////////////////////////////////////////////////////////
        // Text
        /// <summary>
        /// Property which overides text template from Textbox to ensure while using the property text being read accurate mask masked text depending on the mask
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new string Text
        { get { return base.Text; } }

        ////////////////////////////////////////////////////////////////////////////////
        // AcceptsTab
        /// <summary>
        /// Property which overides AcceptsTab template from Textbox, tabs are never accepted
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new bool AcceptsTab
        { get { return false; } }

        [System.ComponentModel.Browsable(false)]
        public new bool Multiline
        { get { return base.Multiline; } }
        ////////////////////////////////////////////////////////////////////////////////
        // WordWrap
        /// <summary>
        /// Property which overides WordWrap template from Textbox to ensure while using the property WordWrap being read accurate mask masked WordWrap depending on the mask
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new bool WordWrap
        { get { return base.WordWrap; } }
        ////////////////////////////////////////////////////////////////////////////
        // UseSystemPasswordChar
        /// <summary>
        /// Property which overides UseSystemPasswordChar template from Textbox to ensure while using the property UseSystemPasswordChar being read accurate mask masked UseSystemPasswordChar depending on the mask
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new bool UseSystemPasswordChar { get { return base.UseSystemPasswordChar; } }

        ////////////////////////////////////////////////////////////////////////////////
        // PasswordChar
        /// <summary>
        /// Property which overides PasswordChar template from Textbox to ensure while using the property PasswordChar being read accurate mask masked PasswordChar depending on the mask
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new char PasswordChar { get { return base.PasswordChar; } }

        /// <summary>
        /// Gets Setter for the default color which is used in the OK State of the UnitControl
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "LightGreen")]
        [System.ComponentModel.Description("test")]
        public Color ColorBackgroundOK
        {
            get
            {
                // An unset colour is Color.Empty, which falls back to the default assigned in the
                // constructor. Assigning Color.Empty therefore restores the default.
                if (_bg_color_ok.IsEmpty) return _default_bg_color_ok;
                return _bg_color_ok;
            }
            set
            {
                _bg_color_ok = value;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // ColorBackgroundError
        /// <summary>
        /// Gets Setter for the default color which is used in the Error State of the UnitControl
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "LightCoral")]
        public Color ColorBackgroundError
        {
            get
            {
                if (_bg_color_error.IsEmpty) return _default_bg_color_error;
                return _bg_color_error;
            }
            set { _bg_color_error = value; }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // ColorBackgroundDisabled
        /// <summary>
        /// Gets Setter for the default color which is used in the Disabled State of the UnitControl
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Color ColorBackgroundDisabled
        {
            get
            {
                if (_bg_color_disabled.IsEmpty) return _default_bg_disabled_color;
                return _bg_color_disabled;
            }
            set { _bg_color_disabled = value; }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // ColorBackgroundStandard
        /// <summary>
        /// Gets Setter for the default color which is used in the DisabledState and standard regime of the UnitControl
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "LightBlue")]
        public Color ColorBackgroundStandard
        {
            get
            {
                if (_bg_color_disabled_standard.IsEmpty) return _default_bg_disabled_standard_color;
                return _bg_color_disabled_standard;
            }
            set { _bg_color_disabled_standard = value; }
        }

        /// <summary>
        /// Gets Setter for the Unit control Type
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        public EControlType DataType
        {
            get { return _data_type; }
            set
            {
                _data_type = value;
                // Make replaces body with a fresh instance. Range, rounding, separator, symbol and
                // other settings stored in the old body are lost, so DataType must be set before
                // them. Until DataType is assigned once, body is null, and the handlers that read
                // body without a null check depend on it being set.
                Make();
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // RoundingIncrement
        /// <summary>
        /// Gets Setter for Rouding incremented of the current Unit Control
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        public double RoundingIncrement { get { if (body != null) return this.DataType == EControlType.IMPERIAL_FRACTIONAL_INCHES ? body.RoundingIncrement * 12.0d : body.RoundingIncrement; else return Math.Pow(10, -UnitBody.UserCurrentUICulture.NumberFormat.NumberDecimalDigits); }// Default decimal place value
            // Without a body the getter returns 10 to the power of minus the culture's decimal
            // digits, e.g. 2 digits give 0.01, and this setter does nothing. For
            // IMPERIAL_FRACTIONAL_INCHES the getter multiplies back by 12, so the value read is the
            // value set.
            set
            {
                if (body != null)
                {
                    double converted = value;
                    // For IMPERIAL_FRACTIONAL_INCHES the value is divided by 12, e.g. 0.5 becomes
                    // 0.041666…. The result is clamped to the range 1e-8 to 1e18, so zero or
                    // negative increments become 1e-8.
                    if (this.DataType == EControlType.IMPERIAL_FRACTIONAL_INCHES) converted /= 12.0d;
                    if (converted < 0.00000001d) body.RoundingIncrement = 0.00000001d;
                    else if (converted > 1e+18) body.RoundingIncrement = 1e+18;
                    else body.RoundingIncrement = converted;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // RoundingFractional
        /// <summary>
        /// Gets Setter for Display Fraction of the current Unit Control
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        public EFractialRound RoundingFractional
        {
            get
            {

                if (body != null) return (EFractialRound)body.RoundingFractional;
                else return EFractialRound.ROUNDING_1;
            }// Default decimal place value
            set
            {
                if ((DataType == EControlType.IMPERIAL_FRACTIONAL_FEET_INCHES) || (DataType == EControlType.IMPERIAL_FRACTIONAL_INCHES))
                {
                    if (body != null)
                    {
                        body.RoundingFractional = (Int16)value;
                        int frac = (int)value;
                        double incr = 0.0d;
                        // The mapping is -1 → 0.5, -2 → 1.0, and n ≥ 0 → (1/12)/2^n. For example
                        // n=0 gives 0.08333… and n=3 gives 1/96 ≈ 0.0104. Other negative values
                        // give 0. This overwrites any RoundingIncrement set before, and only the
                        // two imperial types are affected.
                        if (frac == -1) incr = 0.5;
                        else if (frac == -2) incr = 1.0d;
                        else if (frac >= 0) incr = (1 / 12.0d) / Math.Pow(2.0d, frac);
                        body.RoundingIncrement = incr;
                    }
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Separator
        /// <summary>
        /// Gets Setter for Decimal separator of the current Unit Control
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        public string Separator
        {
            // Without a body the culture's decimal separator is returned and assignments are
            // ignored.
            get { if (body != null) return body.Separator; else return UnitBody.UserCurrentUICulture.NumberFormat.NumberDecimalSeparator; }// Default decimal place value
            set { if (body != null) body.Separator = value; }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // RangeMin
        /// <summary>
        /// Minimal range value for the Unit control
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.DefaultValue(double.NegativeInfinity)]
        public double RangeMin
        {
            get { if (body != null) return body.RangeMin; return 0; }
            set
            {
                if (body != null)
                {
                    // The new minimum is compared with RangeMax only when the maximum check is on.
                    // The exception leaves RangeMin unchanged.
                    if (body.RangeMax < value && body.RangeMaxCheck) throw new Exception("RangeMin cannot be greater than RangeMax");
                    body.RangeMin = value;
                }
            }
        }

        #region ControlProperties

        /// <summary>
        /// Gets and sets maximal value of range
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.DefaultValue(double.PositiveInfinity)]
        public double RangeMax
        {
            get { if (body != null) return body.RangeMax; return 0; }
            set
            {
                if (body != null)
                {
                    // The new maximum is compared with RangeMin only when the minimum check is on.
                    // The exception leaves RangeMax unchanged.
                    if (body.RangeMin > value && body.RangeMinCheck) throw new Exception("RangeMax cannot be lower than RangeMin");
                    body.RangeMax = value;
                }
            }
        }

        /// <summary>
        /// Sets, gets and validates unit symbol
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.DefaultValue("")]
        public string UnitSymbol
        {
            get { if (body != null) return body.UnitSymbol; else return ""; }
            set
            {
                if (body != null)
                {
                    // Null is stored as an empty symbol, which turns unit conversion and the unit
                    // suffix off.
                    if (value == null) { body.UnitSymbol = ""; return; }
                    bool is_digit = false;
                    // The trimmed value is parsed with the current culture. If it is a number, the
                    // exception is thrown and the previous symbol is kept. Otherwise the untrimmed
                    // value is stored.
                    string str = value.Trim();
                    try
                    {
                        System.Convert.ToDouble(str);
                        is_digit = true;
                    }
                    catch (Exception ex)
                    {
                        body.UnitSymbol = value;
                    }
                    if (is_digit) throw new Exception("UnitSymbol cannot be a number");
                }
            }
        }

        /// <summary>
        /// Determines wether range for minimum value should be used
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.DefaultValue(false)]
        public bool RangeMinCheck
        {
            get { if (body != null) return body.RangeMinCheck; return false; }
            set { if (body != null) body.RangeMinCheck = value; }
        }

        /// <summary>
        /// Determines wether range for maximum value should be used
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.DefaultValue(false)]
        public bool RangeMaxCheck
        {
            get { if (body != null) return body.RangeMaxCheck; return false; }
            set { if (body != null) body.RangeMaxCheck = value; }
        }
        /// <summary>
        /// Determines wether should be used engineering format - only for puropses of decimal format
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.DefaultValue(false)]
        public bool EngineeringFormat
        {
            get { if (body != null) return body.EngineeringFormat; return false; }
            set { if (body != null) body.EngineeringFormat = value; }
        }
        #endregion
        ////////////////////////////////////////////////////////////////////////////////
        // Enabled
        /// <summary>
        /// Provides overriden functionality for enabled property of the control
        /// in order to call appropriate routines for BackColor and GrayOut
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                if (value) // if true
                {
                    // Assigning the current value returns early. Without this, a second disable
                    // would save the already blanked text into orig_text.
                    if (base.Enabled) return; // Nothing to do
                    base.Enabled = value;
                    enableText();
                }
                else
                {
                    if (!base.Enabled) return; // Nothing to do
                    // base.Enabled is switched before disableText, so SetBackColor calls made by
                    // the resulting TextChanged are ignored and the disabled colour set next
                    // stays.
                    base.Enabled = value;
                    if (this.OnDisableAction == EOnDisable.eHIDE_FOREGROUND)
                    {
                        disableText();
                        return;
                    }
                    // eSTANDARD keeps the text visible and only shows ColorBackgroundStandard.
                    this.BackColor = ColorBackgroundStandard;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Ondisable
        /// <summary>
        /// Property which hides foregournd when enabled=false state happends.
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        public new EOnDisable OnDisableAction
        {
            get { return _ondisable; }
            set
            {
                // Leaving eHIDE_FOREGROUND puts the saved text back before the new mode is
                // applied.
                if (_ondisable == EOnDisable.eHIDE_FOREGROUND && value == EOnDisable.eSTANDARD) enableText();
                _ondisable = value;
                this.RefreshDisableState();
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // RememberCorrect
        /// <summary>
        /// Property which provides actions to what kind of values should be restored,
        /// if user will input incorrect value.
        /// 
        /// true:     the last correct value will be fill directly to the control.
        /// false:    CorrectValue will be fill directly to the control.
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        public bool RememberCorrect
        {
            get { return _remember_correct; }
            set { _remember_correct = value; }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // CorrectValue
        /// <summary>
        /// Rechange value about which masking information of the control will be masked according
        /// mask mode and Ondisable mode.
        /// 
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string CorrectValue
        {
            get { return _correct_value; }
            set { _correct_value = value; }
        }
        /// <summary>
        /// Gets and sets tolerance used for range check
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public double Epsilon
        {
            get { if (body != null) return body.Eps; return 0; }
            set { if (body != null) body.Eps = value; }
        }
        /// <summary>
        /// Gets and sets invalid characters.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string InvalidCharacters
        {
            get { if (body != null) return body.InvalidCharacters; return ""; }
            set { if (body != null) body.InvalidCharacters = value; }
        }
        #endregion


        #region Windows_Defaults

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.TextChanged += new EventHandler(this.DisplayUnitsControl_TextChanged);
            this.GotFocus += new EventHandler(this.EditBox_GotFocus);
            this.KeyDown += new KeyEventHandler(this.DisplayUnitsControl_KeyDown);
            this.Leave += new EventHandler(this.DisplayUnitsControl_Leave);
            this.KeyUp += new KeyEventHandler(this.EditBox_KeyUp);
            this.Enter += new EventHandler(this.EditBox_Enter);
            this.MouseUp += new MouseEventHandler(this.EditBox_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// % 
    /// This is: DisplayUnitControlExcetion.cs
    /// Original: DisplayUnitControlException.cs
    /// </summary>
    public class UnitControlException : Exception
    {
        /// <summary>
        /// No message is carried; the reason is left in the body's State.
        /// </summary>
        public UnitControlException()
        {
        }
    }
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// % 
    /// This is: DisplayUnitBody.cs
    /// Original: DisplayUnitBody.cs
    /// </summary>

    ////////////////////////////////////////////////////////////////////////////////
    // DisplayUnitBody
    /// <summary>
    /// Interface for the rest of the logic of Unit Controls bodies
    /// Public implicit constructor and all methods are level Public
    /// properties as well with internal status -> this is internal class
    /// </summary>
    public abstract class UnitBody
    {
        /// <summary>
        /// Gets and sets maximal range value
        /// </summary>
        public double RangeMax { get { return _range_max; } set { _range_max = value; } }
        /// <summary>
        /// Gets and sets minimal range value
        /// </summary>
        public double RangeMin { get { return _range_min; } set { _range_min = value; } }
        /// <summary>
        /// Gets and sets decimal separator
        /// </summary>
        public string Separator { get { if (_separator == null) return UserCurrentUICulture.NumberFormat.NumberDecimalSeparator; return _separator; } set { _separator = value; } }
        /// <summary>
        /// Gets and sets decimal round increment
        /// </summary>
        public double RoundingIncrement { get { return _rounding_increment; } set { _rounding_increment = value; } }
        /// <summary>
        /// Gets and sets fractial round denominator
        /// </summary>
        public Int16 RoundingFractional { get { return _rounding_fractial; } set { _rounding_fractial = value; } }
        /// <summary>
        /// Gets and sets display units
        /// </summary>
        public string UnitSymbol { get { return _display_units; } set { _display_units = value; } }
        /// <summary>
        /// Gets and sets if should be used max range check
        /// </summary>
        public bool RangeMaxCheck { get { return _range_max_check; } set { _range_max_check = value; } }
        /// <summary>
        /// Gets and sets if should be used min range check
        /// </summary>
        public bool RangeMinCheck { get { return _range_min_check; } set { _range_min_check = value; } }
        /// <summary>
        /// Gets and sets if should be used engineering format (NN.NNNE+NN)
        /// </summary>
        public bool EngineeringFormat { get { return _engineering; } set { _engineering = value; } }
        /// <summary>
        /// Gets and sets current DisplayControl status
        /// </summary>
        public EControlState State { get { return _state; } set { _state = value; } }
        /// <summary>
        /// Gets and sets epsilon value for range check
        /// </summary>
        public double Eps { get { return epsilon; } set { epsilon = value; } }
        /// <summary>
        /// Gets and sets invalid characters
        /// </summary>
        public string InvalidCharacters { get { return inv_characters; } set { inv_characters = value; } }
        /// <summary>
        /// Display decimal separator
        /// </summary>
        protected string _separator = ".";
        /// <summary>
        /// Maximal range value
        /// </summary>
        protected double _range_max;
        /// <summary>
        /// Minimal range value
        /// </summary>
        protected double _range_min;
        /// <summary>
        /// Display units
        /// </summary>
        protected string _display_units = "";
        /// <summary>
        /// Decimal roundign increment
        /// </summary>
        protected double _rounding_increment;
        /// <summary>
        /// Fractial rounding denominator
        /// </summary>
        protected Int16 _rounding_fractial;
        /// <summary>
        /// Maximal range check flag
        /// </summary>
        protected bool _range_max_check;
        /// <summary>
        /// Minimal range check flag
        /// </summary>
        protected bool _range_min_check;
        /// <summary>
        /// Engineering format flag
        /// </summary>
        protected bool _engineering;
        /// <summary>
        /// Saves the current state of UnitConttrol
        /// </summary>
        protected EControlState _state = EControlState.eEMPTY;
        /// <summary>
        /// epsilon value for range check
        /// </summary>
        protected double epsilon = 0;
        /// <summary>
        /// Invalid characters
        /// </summary>
        protected string inv_characters = "";
        protected UnitBody()
        {
        }
        ////////////////////////////////////////////////////////////////////////////////
        // CheckRange
        /// <summary>
        /// Method check range values and throw appropriate exception
        /// </summary>
        public void CheckRange(double val)
        {
            // Eps widens both limits. With RangeMin 10 and Eps 0.001, 9.9995 passes and 9.998
            // fails. The minimum is tested first, and State is set before each throw so the failed
            // limit can be read.
            if (RangeMinCheck && val + Eps < RangeMin)
            {
                State = EControlState.eRANGE_MIN;
                throw new UnitControlException();
            }
            if (RangeMaxCheck && val - Eps > RangeMax)
            {
                State = EControlState.eRANGE_MAX;
                throw new UnitControlException();
            }
            // Apart from the user limits, values beyond the Int64 range are always rejected.
            if (val < System.Int64.MinValue)
            {
                State = EControlState.eRANGE_MIN;
                throw new UnitControlException();
            }
            if (val > System.Int64.MaxValue)
            {
                State = EControlState.eRANGE_MAX;
                throw new UnitControlException();
            }
        }
        ////////////////////////////////////////////////////////////////////////////////
        // CountExpression
        /// <summary>
        /// Method evaluate expression
        /// </summary>
        public double CountExpression(string expression)
        {
            // Any Latin letter rejects the expression before evaluation, so unit names that
            // UnitMetricDecimal did not convert fail here as eFORMAT.
            System.Text.RegularExpressions.Regex RegCheck = new System.Text.RegularExpressions.Regex(@"[a-zA-Z]");

            if (RegCheck.IsMatch(expression))
            {
                State = EControlState.eFORMAT;
                throw new UnitControlException();
            }
            else
            {
                try
                {
                    // State is eOK before evaluation and becomes eUNKNOWN if the calculator
                    // throws. The original exception is not kept.
                    State = EControlState.eOK;
                    return REX.Mathematics.REXCalculator.Calculator.CountExpression(expression, Separator);
                }
                catch (Exception ex) { State = EControlState.eUNKNOWN;
                    throw new UnitControlException();
                }
            }
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Round
        /// <summary>
        /// Method rounds the value using the rounding rules
        /// </summary>
        public virtual double Round(double val)
        {
            return val;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Format
        /// <summary>
        /// Method format the value according to the lastly modified values - this is virtual method
        /// </summary>
        public virtual string Format(double val)
        {
            return "";
        }
        ////////////////////////////////////////////////////////////////////////////////
        // CleanUnuts
        /// <summary>
        /// Method removes all units - virtual
        /// </summary>
        public virtual string CleanUnits(string text)
        {
            return text;
        }
        /// <summary>
        /// Method validates the string to valid double representation using the last setup properties - virtual
        /// </summary>
        public virtual double Validate(string str)
        {
            return 0;
        }
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern IntPtr GetSystemDefaultLCID();
        private static CultureInfo CurrentUICultureRef;
        public static CultureInfo UserCurrentUICulture{
            get
            {
                if (CurrentUICultureRef == null)
                {
                    try
                    {
                        // The culture comes from the system default LCID, not the thread's UI
                        // culture, and is cached in a static for the process. If that LCID cannot
                        // build a CultureInfo, the thread's UI culture is used. Later culture
                        // changes have no effect.
                        CurrentUICultureRef = new CultureInfo((int)GetSystemDefaultLCID());
                    }
                    catch (Exception ex)
                    {
                        CurrentUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    }
                }
                return CurrentUICultureRef;
            }
        }
    }

    public class UnitCountable : UnitBody
    {
        public virtual double RoundDecimal(double val)
        {
            return val;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Validate
        /// <summary>
        /// Method validates a number or an expression starting with "=" and decodes it to double value
        /// </summary>
        public override double Validate(string str)
        {
            str = str.Trim();
            // Empty input yields NegativeInfinity instead of an exception.
            if (str.Length == 0) return double.NegativeInfinity;
            double vals = 0;
            if (str[0] == '=')
            {
                str = str.Trim();
                // An expression ending in an operator or "=" is not evaluated and yields 0. For
                // example "=2*" and "=" both return 0.
                switch (str[str.Length - 1])
                {
                    case '-': return vals;
                    case '+': return vals;
                    case '*': return vals;
                    case '/': return vals;
                    case '=': return vals;
                }
                vals = CountExpression(str);
                // Results that are NaN, infinite or beyond the Int64 range count as eUNKNOWN.
                if (double.IsNaN(vals) || double.IsInfinity(vals) || double.IsNegativeInfinity(vals) || double.IsPositiveInfinity(vals) || vals > System.Int64.MaxValue || vals < System.Int64.MinValue)
                {
                    State = EControlState.eUNKNOWN;
                    throw new UnitControlException();
                }
                State = EControlState.eOK;
                return vals;
            }
            try
            {
                string separator = this.Separator ?? "";
                string cultureSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                str = str.Replace(separator, cultureSeparator);
                // The string is already trimmed, so only inner spaces remain. They become '?',
                // which does not parse, so "1 5" is rejected.
                str = str.Replace(" ", "?");
                vals = System.Convert.ToDouble(str);
            }
            catch (Exception ex)
            {
                State = EControlState.eUNKNOWN;
                throw new UnitControlException();
            }
            if (double.IsNaN(vals)) { 
                State = EControlState.eUNKNOWN; throw new UnitControlException(); }
            if (vals > System.Int64.MaxValue) { 
                State = EControlState.eRANGE_MAX; throw new UnitControlException(); 
            }
            if (vals < System.Int64.MinValue) { 
                State = EControlState.eRANGE_MIN; throw new UnitControlException(); 
            }
            return vals;
        }
    }
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Imperial design class provides internal storing values for
    /// imperial conversions using Double values for Feet, Inches and separatly stores
    /// Numerator and Denominator for inches.
    /// 
    /// Z = -3'-28 3/4" == Feet = 3; Inches=28; Numer=3; Denom=4;
    /// </summary>
    public class ImperialDesign
    {
        public double Feet;
        public double Inches;
        public double Numer;
        public double Denom;
        public ImperialDesign()
        {
        }
    }
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Class provides functionality for Imperial Controls regardless to the 
    /// used fraction format.
    /// 
    /// </summary>
    public class UnitImperial : UnitCountable
    {
        /// <summary>
        /// Feet implicit representation
        /// </summary>
        public static string FeetChar = @"'";
        /// <summary>
        /// Inches implicit representation
        /// </summary>
        public static string InchChar = @"""";
        protected ImperialDesign Design;
        public UnitImperial()
        {
            Design = new ImperialDesign();
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Validate
        /// <summary>
        /// Method validates data in format  02'-21 3/4" and decodes it to double value
        /// </summary>
        public override double Validate(string str)
        {
            return REX.Mathematics.REXConversion.ToDouble(str, 1);
        }

    }
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Imperial Control using decimal feet and inches formating and validating
    /// </summary>
    class UnitImperialDecimal : UnitImperial
    {
        ////////////////////////////////////////////////////////////////////////////////
        // Validate
        /// <summary>
        /// Method validates data in format  02'-21 3/4" and decodes it to double value
        /// </summary>
        /// <returns></returns>
        public override double Validate(string str)
        {
            double res = CountExpression(REX.Mathematics.REXFormat.Imperial.GetStringInInches(str));
            CheckRange(res);
            return res;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Format
        /// <summary>
        /// Method formats double value in inches to feet and decimal inches format 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public override string Format(double val)
        {
            // Round fills Design.Feet and Design.Inches, which the lines below read, so it must
            // run first. For example 30.5 gives Feet 2 and Inches 6.5, shown as 2' 6.50" with two
            // culture decimals.
            val = Round(val);
            string res = "";
            if (this.Design.Feet == 0.0d) res = String.Format("{0:F}\"", Design.Inches);
            else res = String.Format("{0:D}' {1:F}\"", (long)Design.Feet, Design.Inches);

            string separator = this.Separator ?? "";
            string cultureSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // The numbers were written with the current culture's separator, which is swapped for
            // the body's Separator.
            res = res.Replace(cultureSeparator, separator);

            return res;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Round
        /// <summary>
        /// Provides rounding of the double value using the last setup rounding increment
        /// and splits the result into feet and inches.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public override double Round(double val)
        {
            if (RoundingIncrement == 0)
            {
                // Feet and Inches rough scale
                Design.Feet = (long)(val / 12.0d);
                Design.Inches = val - 12.0d * Design.Feet;
                return val;
            }
            // The value is rounded before the split, so Feet and Inches describe the displayed
            // value.
            val = REX.Mathematics.REXCalculator.Rounding.RoundDecimal(val, RoundingIncrement);
            Design.Feet = (long)(val / 12.0d);
            Design.Inches = val - 12.0d * Design.Feet;
            return val;
        }
    }
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Imperial Control using Fractional feet and inches formating and validating
    /// </summary>
    class UnitImperialFractialFeet : UnitImperial
    {
        ////////////////////////////////////////////////////////////////////////////////
        // Validate
        /// <summary>
        /// Validate method for input string, implicitly formated sheet for imperial units
        /// </summary>
        ///
        public override double Validate(string str)
        {
            str = CleanUnits(str);
            // The last argument 0 matches Format in this class. UnitImperial.Validate and
            // UnitImperialFractialInches.Format use 1.
            double temp = REX.Mathematics.REXConversion.ToDouble(str, 0);

            CheckRange(temp);
            return temp;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Format
        /// <summary>
        /// Format method for displaying of the Feet and Inches and combination of them
        /// with the fraction format.
        /// </summary>
        public override string Format(double val)
        {
            return REX.Mathematics.REXConversion.Format(val, RoundingIncrement, 0);
        } 
        ////////////////////////////////////////////////////////////////////////////////
        // CleanUnits
        /// <summary>
        /// Method cleans unit symbols
        /// </summary>
        public override string CleanUnits(string text)
        {
            if (text.Length == 0) return text;
            if (text[0] != '=')
            {
                // Outside expressions " -" is removed, so 2' -3" becomes 2'3". Expressions keep
                // their minus signs.
                text = text.Replace(" -", "");
            }
            return text;
        }
    }
    ////////////////////////////////////////////////////////////////////////////////
    class UnitImperialFractialInches : UnitImperial
    {
        ////////////////////////////////////////////////////////////////////////////////
        // Validate
        /// <summary>
        /// Method validates data in format  02'-21 3/4" and decodes it to double value
        /// </summary>
        public override double Validate(string str)
        {
            // This converts with UnitImperial.Validate, then applies the range check.
            double temp =base.Validate(str);
            CheckRange(temp);
            return temp;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Format
        /// <summary>
        /// Method formats double value to fractional inches format 
        /// </summary>
        public override string Format(double val)
        {
            return REX.Mathematics.REXConversion.Format(val, RoundingIncrement, 1);
        }
    }
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Provides decimal formatting and validating functionality
    /// </summary>
    class UnitMetricDecimal : UnitCountable
    {
        ////////////////////////////////////////////////////////////////////////////////
        // Validate
        /// <summary>
        /// Function validates input string for double conversion and supported units
        /// </summary>
        public override double Validate(string str)
        {
            // Conversion runs only when UnitSymbol is set. The control's own symbol is removed
            // first, then other units are rewritten as factors into the control's unit.
            if (UnitSymbol.Length > 0)
            {
                // mm, cm, m, km
                str = System.Text.RegularExpressions.Regex.Replace(str, "(?<![a-zA-Z])" + System.Text.RegularExpressions.Regex.Escape(UnitSymbol) + "(?![a-zA-Z])", "");

                string orig = str;
                if (this.UnitSymbol == @"mm")
                {  // From milimeters
                    // "cm" and "km" are replaced before "m" because "m" also occurs inside them.
                    // With symbol "mm", "3cm" becomes "3*10", then "=3*10", which is 30.
                    str = str.Replace(@"cm", "*10");
                    str = str.Replace(@"km", "*1000000");
                    str = str.Replace(@"m", "*1000");
                }
                else if (this.UnitSymbol == @"cm")
                {
                    str = str.Replace(@"mm", "/10");
                    str = str.Replace(@"km", "*100000");
                    str = str.Replace(@"m", "*100");
                }
                else if (this.UnitSymbol == @"m")
                {
                    str = str.Replace(@"mm", "/1000");
                    str = str.Replace(@"cm", "/100");
                    str = str.Replace(@"km", "*1000");
                }
                else if (this.UnitSymbol == "km")
                {
                    // With symbol "km", "2m" becomes "2/1000" and then "=2/1000", which is 0.002.
                    str = str.Replace(@"mm", "/1000000");
                    str = str.Replace(@"cm", "/100000");
                    str = str.Replace(@"m", "/1000");
                }

                // If the string was changed through replacement routines -> move it to normal 
                // routine evaluation with the "=" addition in the beginning
                if (orig != str && (str.Length > 0 && str[0] != '=')) str = str.Insert(0, @"=");
            }
            double val = base.Validate(str);
            CheckRange(val);
            return val;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Format
        /// <summary>
        /// Provides complex formating of double values for current control.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public override string Format(double val)
        {
            val = Round(val);
            // Round runs first, so values outside the Int64 range are formatted as
            // NegativeInfinity.
            string res = REX.Mathematics.REXConversion.Format(val, RoundingIncrement, EngineeringFormat, true);
            // The " symbol" suffix matches exactly what CleanUnits removes.
            if (UnitSymbol.Length > 0) res += " " + UnitSymbol;
            State = EControlState.eOK;
            return res;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Round
        /// <summary>
        /// Provides rounding of the double value using the last setup rounding increment.
        /// Values outside the Int64 range return negative infinity.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public override double Round(double val)
        {
            // Values outside the Int64 range map to NegativeInfinity instead of being rounded.
            if (val > System.Int64.MaxValue) return double.NegativeInfinity;
            if (val < System.Int64.MinValue) return double.NegativeInfinity;
            if (RoundingIncrement != 0) val = REX.Mathematics.REXCalculator.Rounding.RoundDecimal(val, RoundingIncrement);
            return val;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // CleanUnits
        /// <summary>
        /// Removes units from entered text
        /// </summary>
        public override string CleanUnits(string text)
        {
            if (text.Length == 0) return text;
            // UnitSymbol is matched literally, anchored at the end. Only a suffix preceded by one
            // space is removed.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(" " + System.Text.RegularExpressions.Regex.Escape(UnitSymbol) + "$");
            text = reg.Replace(text, "");
            return text;
        }
    }
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Provides support for text editbox
    /// </summary>
    public class UnitText : UnitBody
    {
        private string Text = "";

        ////////////////////////////////////////////////////////////////////////////////
        // Validate
        /// <summary>
        /// Method in fact does only invalid characters check
        /// </summary>
        public override double Validate(string str)
        {
            // Any character of InvalidCharacters anywhere rejects the input. The stored Text then
            // keeps the last accepted string.
            for (int i = 0; i < this.InvalidCharacters.Length; i++)
            {
                // If we found some invalid char, return error and do not try to set new value
                if (str.IndexOf(InvalidCharacters[i]) != -1) throw new UnitControlException();
            }
            Text = str;
            // Text has no numeric value. Every accepted string returns 0, which becomes
            // orig_value.
            return 0;
        }
        ////////////////////////////////////////////////////////////////////////////////
        // Format
        /// <summary>
        /// Method in fact does not change format, do not need override, its here just 
        /// for compatibilty reasons
        /// </summary>
        public override string Format(double val)
        {
            // val is ignored. Format returns the last string accepted by Validate, so
            // SetValue(double) on a TEXT box shows that string.
            return Text;
        }
    }
}
