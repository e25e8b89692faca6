using System;
using REX.Controls.Common;

using System.Windows.Forms;
using System.Drawing;
using Autodesk.REX.Framework;
using System.Globalization;
using Autodesk.Common;

namespace REX.Common.Engine.Controls
{  
	/// <summary>  
    /// Class of control element text box.
    /// </summary>
    internal class REXControlTextBox
    {
        #region     PRIVATE

        #region PRIVATE VARIABLE
        /// <summary>  
        /// Count control group. (min = 0)
        /// </summary>
        private int m_ObjectCount;

        /// <summary>  
        /// Iterator for de/activate change CheckEdit event.
        /// </summary>
        private bool m_ObjectInit;

        /// <summary>  
        /// Class element for saved control group. 
        /// </summary>
        private FormsControlData[] m_ObjectControl = new FormsControlData[2];
        /// <summary>
        /// RexExtension object
        /// </summary>
        REXExtension m_extension;

        /// <summary>
        /// type of variable
        /// </summary>
        private FormTypeData m_ObjectType;

        /// <summary>
        /// This culture is used both to rewrite typed separators and to parse the text. It is read
        /// once in the constructor.
        /// </summary>
        private NumberFormatInfo m_numberFormat;

        #endregion

        #region PRIVATE STATIC CLASS

        /// <summary>  
        /// Private class. Contain parameter control group.
        /// </summary>
        private class FormsControlData
        {
            /// <summary>  
            /// Method unit enum
            /// </summary>
            public int Power;

            /// <summary>
            /// Check Max value
            /// </summary>
            public bool CheckMax;

            /// <summary>
            /// Check Min value
            /// </summary>
            public bool CheckMin;

            /// <summary>
            /// Max value
            /// </summary>
            public double ValMax;

            /// <summary>
            /// Min value
            /// </summary>
            public double ValMin;

            /// <summary>
            /// current value in Base unit
            /// </summary>
            public double dblCurVal;

            /// <summary>
            /// current value in String (for temporarily data)
            /// </summary>
            public string strCurVal;

            /// <summary>
            /// unit name foe me
            /// </summary>
            public string NameUnit;

            /// <summary>
            /// TExt Box control...
            /// </summary>
            public TextBox TextBox;
        }
        #endregion

        #region Events

        /// <summary>  
        /// Checked data change in control.
        /// </summary>
        public event EventHandlerChange ControlTextBoxError;
        /// <summary>
        /// Raised when changed text parses and passes both limit checks. ControlTextBoxError is
        /// raised otherwise. Both carry the group index and the raw text.
        /// </summary>
        public event EventHandlerChange ControlTextBoxOk;
		/// <summary>  
        /// Data change in control in focus.
        /// </summary>
        public event EventHandlerLost ControlTextBoxLostFocus;
        #endregion

        #endregion

        #region   Co/deconstructors
        /// <summary>  
        /// Create class element. 
        /// Attention!!! For every control group create own class element!
        /// </summary>
        /// <param name="CountTexBox">Count control group.</param>
        /// <param name="TypeDataBox">Types data in control group.</param>
        public REXControlTextBox(REXExtension extension, int CountTexBox, FormTypeData TypeDataBox)
        {
            // One instance serves one group of text boxes that share a data type. Every slot up to
            // Count must be filled through CreateParamControl before the boxes receive events,
            // because GetControlIndex and ControlLostFocus read every slot. With a count of zero
            // or less, the type keeps its default value and the array keeps its two initial empty
            // slots, while Count reports 0.
            m_extension = extension;
            
            // controls...
            m_ObjectCount = CountTexBox > 0 ? CountTexBox : 0;

            if (m_ObjectCount > 0)
            {
                // type of conbox data
                m_ObjectType = TypeDataBox;

                // For correct iterator of control groups count...
                m_ObjectControl = new FormsControlData[m_ObjectCount];
            }
            m_numberFormat = AResourcesControlCultureManager.UserCurrentUICulture.NumberFormat;
        }
        #endregion
		
        #region   PUBLIC

        /// <summary>  
        /// Creat control group.
        /// </summary>
        /// <param name="CurTexBox">Local number control group.</param>
        /// <param name="myTextBox">Local Text Box on form.</param>
        /// <param name="CheckValMax">Check max data available. (true - Check, false - no Check.)</param>
        /// <param name="ValMax">Maximum data in control.</param>
        /// <param name="CheckValMin">Check min data available. (true - Check, false - no Check.)</param>
        /// <param name="ValMin">Minimum data in control.</param>
        /// <returns>Create group status. (true - Create, false - error create.)</returns>
        public bool CreateParamControl(int CurTexBox , TextBox myTextBox, bool CheckValMax, double ValMax,
                                                                          bool CheckValMin, double ValMin, string nameUnit, int power)
        {
            // The index must lie within the array bounds. If it does not, no handler is attached
            // and false is returned. Calling this again for the same box attaches a second set of
            // handlers.
            if (true == CheckIterator(CurTexBox))
            {
                // Add event data checked
                myTextBox.TextChanged += new EventHandler(textBox_TextChanged);
                myTextBox.LostFocus += new EventHandler(textBox_LostFocus);
                myTextBox.GotFocus += new EventHandler(textBox_GotFocus);
                myTextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(textBox_PreviewKeyDown);

                // Create object control by iterator.
                m_ObjectControl[CurTexBox] = new FormsControlData();

                m_ObjectControl[CurTexBox].ValMax = ValMax;
                m_ObjectControl[CurTexBox].ValMin = ValMin;
                   
                m_ObjectControl[CurTexBox].CheckMax = CheckValMax;
                m_ObjectControl[CurTexBox].CheckMin = CheckValMin;

                m_ObjectControl[CurTexBox].TextBox = myTextBox;

                // NameUnit and Power drive every D2I/I2D conversion. The shorter overloads pass an
                // empty unit and power 0.
                m_ObjectControl[CurTexBox].Power = power;
                m_ObjectControl[CurTexBox].NameUnit = nameUnit;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Limits without a unit: unit "" and power 0.
        /// </summary>
        public bool CreateParamControl(int CurTexBox, TextBox myTextBox, bool CheckValMax, double ValMax,
                                                                          bool CheckValMin, double ValMin)
        {
            return CreateParamControl(CurTexBox, myTextBox, CheckValMax, ValMax, CheckValMin, ValMin, "", 0);
        }

        /// <summary>
        /// Unit conversion without limit checks.
        /// </summary>
        public bool CreateParamControl(int CurTexBox, TextBox myTextBox, string nameUnit, int power)
        {
            return CreateParamControl(CurTexBox, myTextBox, false, 0.0, false, 0.0, nameUnit, power);
        }

        /// <summary>
        /// No limits and no unit.
        /// </summary>
        public bool CreateParamControl(int CurTexBox, TextBox myTextBox)
        {
            return CreateParamControl(CurTexBox, myTextBox, false, 0.0, false, 0.0, "", 0);
        }

        /// <summary>  
        /// Set minimum or maximum data available in control.
        /// </summary>
        /// <param name="CurTexBox">Local number control group.</param>
        /// <param name="MaxVal">Yes to max, no to min</param>
        /// <param name="CheckVal">Check data available. (true - Check, false - no Check.)</param>
        /// <param name="Val">Min or Max data in control.</param>
        /// <returns>Data set status. (true - Set, false - error set.)</returns>
        public bool SetMaxMinSection(int CurTexBox, bool CheckVal, double Val, bool MaxVal)
        {
            // MaxVal selects which limit is set. Limits are compared with the value after D2I, so
            // they are in base units. The text already in the box is not rechecked.
            if (true == CheckIterator(CurTexBox))
            {
                if (MaxVal)
                {
                    m_ObjectControl[CurTexBox].ValMax = Val;
                    m_ObjectControl[CurTexBox].CheckMax = CheckVal;
                }
                else
                {
                    m_ObjectControl[CurTexBox].ValMin = Val;
                    m_ObjectControl[CurTexBox].CheckMin = CheckVal;
                }
                return true;
            }
            return false;
        }

        /// <summary>  
        /// Set minimum and maximum data available in control.
        /// </summary>
        /// <param name="CurTexBox">Local number control group.</param>
        /// <param name="CheckValMax">Check max data available. (true - Check, false - no Check.)</param>
        /// <param name="ValMax">Max data in control.</param>
        /// <param name="CheckValMin">Check min data available. (true - Check, false - no Check.)</param>
        /// <param name="ValMin">Min data in control.</param>
        /// <returns>Data set status. (true - Set, false - error set.)</returns>
        public bool SetMaxMinSection(int CurTexBox , bool CheckValMax, double ValMax,
                                                     bool CheckValMin, double ValMin)
        {
            if (true == CheckIterator(CurTexBox))
            {
                m_ObjectControl[CurTexBox].ValMax = ValMax;
                m_ObjectControl[CurTexBox].ValMin = ValMin;
                m_ObjectControl[CurTexBox].CheckMax = CheckValMax;
                m_ObjectControl[CurTexBox].CheckMin = CheckValMin;
                
                return true;
            }
            return false;
        }
        #endregion

        #region GetData
        /// <summary>  
        /// Property for count settings.
        /// </summary>
        public int Count
        {
            get { return m_ObjectCount; }
        }

        /// <summary>  
        /// Return curent data in double type in contol dialog (base UNIT).
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        /// <returns>data in double.</returns>
        public double GetDataBase_dbl(int CurTextBox)
        {
            // Returns 0.0 for a bad index or a string-type group. A real zero cannot be told apart
            // from this.
            if ((CheckIterator(CurTextBox) == true) && (m_ObjectType == FormTypeData.Numeric))
            {
                return m_ObjectControl[CurTextBox].dblCurVal;
            }
            return 0.0;
        }

        /// <summary>  
        /// Return curent data in string type in contol dialog (base UNIT).
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        /// <returns>data in string.</returns>
        public string GetDataBase_str(int CurTextBox)
        {
            // Returns "" for a bad index or a numeric-type group.
            if ((CheckIterator(CurTextBox) == true) && (m_ObjectType == FormTypeData.String))
            {
                return m_ObjectControl[CurTextBox].strCurVal;
            }
            return "";
        }

        /// <summary>  
        /// Return curent data in double type in contol dialog (current UNIT).
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        /// <returns>data in double.</returns>
        public double GetDataUser_dbl(int CurTextBox)
        {
            // Converts the stored base value to the display unit on every call.
            if ((CheckIterator(CurTextBox) == true) && (m_ObjectType == FormTypeData.Numeric))
            {
                FormsControlData ccd = m_ObjectControl[CurTextBox];
                return m_extension.Units.I2D(ccd.dblCurVal, ccd.NameUnit, ccd.Power, REXInterfaceType.form);
            }
            return 0.0;
        }

        /// <summary>  
        /// Return curent data in string type in contol dialog (curent UNIT).
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        /// <returns>data in string.</returns>
        public string GetDataUser_str(int CurTextBox)
        {
            // Strings carry no unit, so this returns the same as GetDataBase_str.
            if ((CheckIterator(CurTextBox) == true) && (m_ObjectType == FormTypeData.String))
            {
                return m_ObjectControl[CurTextBox].strCurVal;
            }
            return "";
        }
        #endregion

        #region   SetData

        /// <summary>  
        /// Get from local control number control group.
        /// </summary>
        /// <param name="textBox">Control dialog.</param>
        /// <returns>Index of the control group, or -1 if the control is not in the list.</returns>
        public int GetControlIndex(TextBox textBox)
        {
            // Matches by Name, not by reference. Two boxes with the same Name resolve to the lower
            // index. Returns -1 when there is no match.
            for (int iCnt = 0; iCnt < m_ObjectCount; iCnt++)
            {
                TextBox oTxtBox = m_ObjectControl[iCnt].TextBox;
                if (0 == textBox.Name.CompareTo(oTxtBox.Name))
                {
                    return iCnt;
                }
            }
			
            return -1;
        }

        /// <summary>  
        /// Set curent data in double type in contol dialog (base UNIT).
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        /// <param name="Value">data in double (base UNIT).</param>
        /// <returns>true/false. (Nedd reset curent control data).</returns>
        public bool SetControlBaseVal(int CurTextBox, double Value)
        {
            if ((CheckIterator(CurTextBox) == true) && (m_ObjectType == FormTypeData.Numeric))
            {
                // m_ObjectInit makes textBox_TextChanged ignore this write, so the formatted text
                // is not re-parsed, limit-checked or recoloured.
                m_ObjectInit = true;
                FormsControlData ccd = m_ObjectControl[CurTextBox];
                // Stored as given, without the max/min checks.
                ccd.dblCurVal = Value;
                Value = m_extension.Units.I2D(Value, ccd.NameUnit, ccd.Power, REXInterfaceType.form);
                ccd.TextBox.Text = m_extension.Units.FormatDisplayValue(ccd.NameUnit, Value);
                m_ObjectInit = false;
				return true;
            }
            return false;
        }

        /// <summary>  
        /// Set curent data in string type in contol dialog (base UNIT).
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        /// <param name="Value">data in string (base UNIT).</param>
        /// <returns>true/false. (Nedd reset curent control data).</returns>
        public bool SetControlBaseVal(int CurTextBox, string Value)
        {
            if ((CheckIterator(CurTextBox) == true) && 
                (m_ObjectType == FormTypeData.String))
            {
                m_ObjectInit = true;
                FormsControlData ccd = m_ObjectControl[CurTextBox];
                ccd.strCurVal = Value;
                ccd.TextBox.Text = Value;
                m_ObjectInit = false;
                return true;
            }
            return false;
        }

        /// <summary>  
        /// Set curent data in double type in contol dialog (current UNIT).
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        /// <param name="Value">data in double (current UNIT).</param>
        /// <returns>true/false. (Nedd reset curent control data).</returns>
        public bool SetControlUserVal(int CurTextBox, double Value)
        {
            if ((CheckIterator(CurTextBox) == true) && (m_ObjectType == FormTypeData.Numeric))
            {
                m_ObjectInit = true;
                FormsControlData ccd = m_ObjectControl[CurTextBox];
                // Converted back to base units for storage. The text shows the value exactly as
                // passed.
                ccd.dblCurVal = m_extension.Units.D2I(Value, ccd.NameUnit, ccd.Power, REXInterfaceType.form);
                ccd.TextBox.Text = m_extension.Units.FormatDisplayValue(ccd.NameUnit, Value);
                m_ObjectInit = false;
				return true;
            }
            return false;
        }

        /// <summary>  
        /// Set curent data in string type in contol dialog (current UNIT).
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        /// <param name="Value">data in string (current UNIT).</param>
        /// <returns>true/false. (Nedd reset curent control data).</returns>
        public bool SetControlUserVal(int CurTextBox, string Value)
        {
            if ((CheckIterator(CurTextBox) == true) && (m_ObjectType == FormTypeData.String))
            {
                m_ObjectInit = true;
                FormsControlData ccd = m_ObjectControl[CurTextBox];
                ccd.strCurVal = Value;
                ccd.TextBox.Text = Value;
                m_ObjectInit = false;
				return true;
            }
            return false;
        }

        /// <summary>  
        /// Clear current data in contol dialog.
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        public void ClearControl(int CurTextBox)
        {
            if (true == CheckIterator(CurTextBox))
            {
                m_ObjectInit = true;
                // Only the text is cleared. For numeric data, the stored value stays, and the next
                // lost focus writes it back.
                m_ObjectControl[CurTextBox].TextBox.Text = "";
                m_ObjectInit = false;
            }
        }
		#endregion

        #region     Control events

        /// <summary>  
        /// Local event TextBoxCorrect.TextChanged.
        /// </summary>
        /// <param name="sender">Text Box on form that user is modifying in real time.</param>
        /// <param name="e">EventArguments - Not used.</param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // The flag blocks reentry from the handler itself and from the programmatic writes
            // that set it.
            if (!m_ObjectInit)
            {
                m_ObjectInit = true;
                TextBox thisTextBox = (TextBox)sender;
                int iCurTextBox = GetControlIndex(thisTextBox);

                // is the textbox in the list ??? ...
                if (0 <= iCurTextBox)
                {
                    // Invalid input keeps the previous stored value. Only the background and the
                    // event show the failure.
                    if (!ControlChangeValue(iCurTextBox))
                    {
                        // Generate event data checked
                        if (ControlTextBoxError != null)
                            ControlTextBoxError(sender, iCurTextBox, thisTextBox.Text);
                    }
                    else
                    {
                        if (ControlTextBoxOk != null)
                            ControlTextBoxOk(sender, iCurTextBox, thisTextBox.Text);
                    }
                }
                m_ObjectInit = false;
            }
        }

		/// <summary>  
        /// Local event TextBoxCorrect.Lost Focus.
        /// </summary>
        /// <param name="sender">Text Box on form that user is modifying in real time.</param>
        /// <param name="e">EventArguments - Not used.</param>
        private void textBox_LostFocus(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            int iCurTextBox = GetControlIndex(textBox);

            if (0 <= iCurTextBox)
            {
                // Resets every box's background, then reformats only this box.
                ControlLostFocus(iCurTextBox);
                if (ControlTextBoxLostFocus != null)
                {
                    ControlTextBoxLostFocus(sender, iCurTextBox);
                }
            }
        }

        private void textBox_GotFocus(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            int iCurTextBox = GetControlIndex(textBox);
            if (0 <= iCurTextBox)
            {
                ControlGotFocus(iCurTextBox);
            }
        }

        private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter takes the lost-focus path without leaving the box: the text is reformatted and
            // ControlTextBoxLostFocus is raised.
            if (e.KeyCode == Keys.Enter)
                textBox_LostFocus(sender, e);
        }
        #endregion

        #region Supporting methods

        /// <summary>  
        /// Change data used in curent control
        /// </summary>
        /// <param name="CurTexBox">Local number control group.</param>
        /// <returns>true if the control data is valid.</returns>
        private bool ControlChangeValue(int CurTexBox)
        {
            // Get local contol form local object
            FormsControlData ccd = m_ObjectControl[CurTexBox];
            TextBox oCurCnt = ccd.TextBox;
            string CheckString = oCurCnt.Text;

            // Index 0 is the max check and index 1 is the min check. Both must be true for the
            // value to be accepted.
            bool[] flagCheck = {false, false};
            if (m_ObjectType == FormTypeData.Numeric)
            {
                // Get current control data from control in double type
                double CheckDouble;
                // Empty or unparsable text leaves both flags false and is reported as an error.
                // NumberStyles.Number allows a sign, surrounding whitespace and group separators.
                if (double.TryParse(ConvertValue(CheckString), System.Globalization.NumberStyles.Number, m_numberFormat, out CheckDouble))
                {
                    // Change units
                    CheckDouble = m_extension.Units.D2I(CheckDouble, ccd.NameUnit, ccd.Power, REXInterfaceType.form);

                    // Check max data available
                    if (ccd.CheckMax)
                    {
                        // The limits are inclusive: a value equal to ValMax or ValMin passes.
                        if (CheckDouble <= ccd.ValMax)
                        {
                            flagCheck[0] = true;
                        }
                    }
                    else
                    {
                        flagCheck[0] = true;
                    }

                    // Check min data available
                    if (ccd.CheckMin)
                    {
                        if (CheckDouble >= ccd.ValMin)
                        {
                            flagCheck[1] = true;
                        }
                    }
                    else
                    {
                        flagCheck[1] = true;
                    }

                    if (flagCheck[0] && flagCheck[1])
                    {
                        // Stored only when both checks pass.
                        ccd.dblCurVal = CheckDouble;
                    }
                }
            }
            else
            {
                // String data is always accepted and stored as typed.
                flagCheck[0] = true;
                flagCheck[1] = true;
                ccd.strCurVal = CheckString;
            }

            // Changing color controls...
            if (flagCheck[0] && flagCheck[1])
            {
                // Only enabled boxes are recoloured: green for valid, red for invalid.
                if (oCurCnt.Enabled)
                    oCurCnt.BackColor = Color.FromArgb(0x00, 0xFF, 0x00);
                return true;
            }
            else
            {
                if (oCurCnt.Enabled)
                    oCurCnt.BackColor = Color.FromArgb(0xFF, 0x00, 0x00);
                return false;
            }
        }

        /// <summary>
        /// When sinch got focus
        /// </summary>
        /// <param name="CurTexBox">Local number control group.</param>
        private void ControlGotFocus(int CurTexBox)
        {
            // Entering a box shows green before any edit.
            TextBox oCurCnt = m_ObjectControl[CurTexBox].TextBox;
            if (oCurCnt.Enabled)
                oCurCnt.BackColor = Color.FromArgb(0x00, 0xFF, 0x00);           
        }

        /// <summary>  
        /// Losting focus and format any textboxes
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        private void ControlLostFocus(int CurTextBox)
        {
            // Walks every slot, not just CurTextBox, so any box left red or green by an earlier
            // edit is reset.
            for (int iCnt = m_ObjectControl.GetLowerBound(0); iCnt <= m_ObjectControl.GetUpperBound(0); iCnt++)
            {
                TextBox oCurCnt = m_ObjectControl[iCnt].TextBox;
                if (oCurCnt.Enabled)
                {
                    oCurCnt.BackColor = SystemColors.Window;
                }
            }
            // format text box
            this.FormatControl(CurTextBox);
        }

        /// <summary>  
        /// Format form. Used only on losting focus
        /// </summary>
        /// <param name="CurTextBox">Local number control group.</param>
        private void FormatControl(int CurTextBox)
        {
            // For numeric data, the text is replaced by the stored value in the display unit.
            // After an invalid edit, this restores the last valid value.
            if (m_ObjectType == FormTypeData.Numeric)
            {
                m_ObjectInit = true;
                FormsControlData ccd = m_ObjectControl[CurTextBox];
                double Value = m_extension.Units.I2D(ccd.dblCurVal, ccd.NameUnit, ccd.Power, REXInterfaceType.form);
                ccd.TextBox.Text = m_extension.Units.FormatDisplayValue(ccd.NameUnit, Value);
                m_ObjectInit = false;
            }
        }

        /// <summary>  
        /// Check correct Iterator.
        /// </summary>
        /// <param name="Iter">Iterator for m_ObjectControl array.</param>
        /// <returns>true/false</returns>
        private bool CheckIterator(int Iter)
        {
            // Uses the array bounds, not m_ObjectCount.
            if (    (Iter >= m_ObjectControl.GetLowerBound(0))
                     && (Iter <= m_ObjectControl.GetUpperBound(0)))
            {
                return true;
            }
            return false;
        }

        /// <summary>  
        /// Convert value from locale enter to correct type string for convert to double.
        /// </summary>
        /// <param name="Value">String value from control.</param>
        /// <returns>convert string value.</returns>
        private string ConvertValue(string Value)
        {
            // Both ',' and '.' become the culture's decimal separator, so either may be typed.
            // Under a "." culture, "1,5" becomes "1.5". "1,000.5" becomes "1.000.5" and fails to
            // parse.
            string ValNew = "";
            for (int count = 0; count < Value.Length; count++)
            {
                string ValChar = Value.Substring(count, 1);

                // Check received values - separator
                if (ValChar == ",")
                {
                    ValChar = m_numberFormat.NumberDecimalSeparator;
                }
                if (ValChar == ".")
                {
                    ValChar = m_numberFormat.NumberDecimalSeparator;
                }

                ValNew = ValNew.Insert(ValNew.Length, ValChar);
            }

            return ValNew;
        }

        #endregion

        #region     DELEGATS AND EVENTS

        /// <summary>
        /// number is the group index; str is the raw text of the box.
        /// </summary>
        public delegate void EventHandlerChange(object sender, int number, string str);
        public delegate void EventHandlerLost(object sender, int number);
        #endregion
    }
}
