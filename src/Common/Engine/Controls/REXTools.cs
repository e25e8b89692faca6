using Autodesk.REX.Framework;

using System.Windows.Forms;

using REX.Controls.Forms;
using CREXEditbox = REX.Controls.Forms.CREXEditbox;
using System.Drawing;
using REX.Common;
using REX.Controls.Common;

using REX.Common.Engine;

using System.Linq;

namespace REX.Common.Engine.Controls
{
	/// <summary>  
    /// Class containing basic set of methods for working with OPi forms.
    /// </summary>
	internal static class REXTools
	{
		#region Basic methods for work with forms

        /// <summary>
        /// Change text to units on controls (Tag = UNIT_...).
        /// </summary>
        /// <param name="form">Dialog</param>
        public static void UpdateUnitName(REXExtension Extension, Form form)
        {
            // This Form overload visits nested containers by default. The plain ControlCollection
            // overload does not.
            UpdateUnitName(Extension, form.Controls, true);
        }

        /// <summary>  
        /// Change text to units on controls (Tag = UNIT_...).
        /// </summary>
        /// <param name="form">Dialog</param>
        /// <param name="Recursive">Change on controls in controls</param>
        public static void UpdateUnitName(REXExtension Extension, Form form, bool Recursive)
        {
            UpdateUnitName(Extension, form.Controls, Recursive);
        }

        /// <summary>  
        /// Change text to units on controls (Tag = UNIT_...).
        /// </summary>
        /// <param name="userControl">User control</param>
        public static void UpdateUnitName(REXExtension Extension, UserControl userControl)
        {
            UpdateUnitName(Extension, userControl.Controls, true);
        }

        /// <summary>  
        /// Change text to units on controls (Tag = UNIT_...).
        /// </summary>
        /// <param name="userControl">User control</param>
        /// <param name="Recursive">Recursive</param>
        public static void UpdateUnitName(REXExtension Extension, UserControl userControl, bool Recursive)
        {
            UpdateUnitName(Extension, userControl.Controls, Recursive);
        }

        /// <summary>  
        /// Change text to units on controls (Tag = UNIT_...).
        /// </summary>
        /// <param name="controls">ControlCollection</param>
        public static void UpdateUnitName(REXExtension Extension, Control.ControlCollection controls)
        {
            // Non-recursive by default, unlike the Form and UserControl overloads, so only the top
            // level of this collection is relabelled.
            UpdateUnitName(Extension, controls, false);
        }

        /// <summary>  
        /// Change text to units on controls (Tag = UNIT_...).
        /// </summary>
        /// <param name="controls">ControlCollection</param>
        /// <param name="Recursive">Recursive</param>
        public static void UpdateUnitName(REXExtension Extension, Control.ControlCollection controls, bool Recursive)
        {
            // Any control whose Tag carries the "UNIT_" prefix gets its Text replaced, whatever
            // its type.
            foreach (Control oCnt in controls)
            {
                // Change only labels and checkbox that contain Unit in their Tag 
                // we assume that tag is of type "UNIT_XXXX" where "XXXX" stands for unit name
                string unitName = GetUnitName(oCnt.Tag);

                // An empty name means the Tag is not a unit tag, and the control's Text is left as
                // it is.
                if (unitName != "")
                {
                    oCnt.Text = Extension.Units.DisplayName(unitName);
                }

                if (Recursive && oCnt.Controls.Count > 0)
                {
                    // The parent is relabelled before its children.
                    UpdateUnitName(Extension, oCnt.Controls, Recursive);
                }
            }
        }

        /// <summary>
        /// Returns the part after "UNIT_", for example "UNIT_Length" gives "Length". Returns an
        /// empty string for a null Tag, for a tag with no text after the prefix, or when the prefix
        /// is missing. The comparison is case-sensitive.
        /// </summary>
        public static string GetUnitName(object Tag)
        {
            if (Tag != null)
            {
                string tag = Tag.ToString();
                // The length must exceed 5, so a bare "UNIT_" with no unit name gives an empty
                // result.
                if (tag.Length > 5)
                {
                    string tagStart = tag.Substring(0, 5);
                    if (tagStart == "UNIT_")
                        return tag.Substring(5);
                }
            }
            return "";
        }

        #region     Change Parameters form settings

        /// <summary>  
        /// Change parameters wherethe form settings.
        /// </summary>
        /// <param name="controls">Controls to change.</param>
        /// <param name="enable">Enable state.</param>
        public static void ChangeParamEnable(Control.ControlCollection controls , bool enable)
        {
            // Each control type is tested separately. Containers of any type are then searched for
            // nested controls.
            foreach (Control oCnt in controls)
            {

                // NumericUpDown controls
                NumericUpDown nud = oCnt as NumericUpDown;
                if (null != nud)
                {
                    nud.Enabled = enable;
                    if (enable)
                    {
                        nud.ForeColor = SystemColors.ControlText;

                    }
                    else
                    {
                        nud.ForeColor = SystemColors.ControlDark;
                    }
                }

                // CREXEditbox controls
                CREXEditbox.EditBox myEditBox = oCnt as CREXEditbox.EditBox;
                // A REXEditBox is an EditBox too; it follows its own rule below.
                if (null != myEditBox && !(oCnt is REXEditBox))
                {
                    // Foreground hiding is set on every edit box first. The Tag test below decides
                    // whether Enabled changes at all.
                    myEditBox.OnDisableAction = CREXEditbox.EditBox.EOnDisable.eHIDE_FOREGROUND;
                    // Edit boxes with a null Tag or the tag "UC_SectionDiam" never change their
                    // Enabled state here. Enabling only restores their standard disabled display.
                    if ((myEditBox.Tag != null) && (myEditBox.Tag.ToString() != "UC_SectionDiam"))
                    {
                        myEditBox.Enabled = enable;
                    }
                    else if (enable)
                    {
                        myEditBox.OnDisableAction = CREXEditbox.EditBox.EOnDisable.eSTANDARD;
                    }
                }

                // REXEditBox controls
                REXEditBox myREXEditBox = oCnt as REXEditBox;
                if (null != myREXEditBox)
                {
                    myREXEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eHIDE_FOREGROUND;
                    // Same rule as above, with "UC_BarDiameter" also excluded from the Enabled
                    // change.
                    if ((myREXEditBox.Tag != null) && 
                        (myREXEditBox.Tag.ToString() != "UC_SectionDiam") &&
                        (myREXEditBox.Tag.ToString() != "UC_BarDiameter"))
                    {
                        myREXEditBox.Enabled = enable;
                    }
                    else if (enable)
                    {
                        myREXEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eSTANDARD;
                    }
                }

                // Labels controls
                Label myLabel = oCnt as Label;
                if (null != myLabel)
                {
                    if (enable)
                    {
                        myLabel.ForeColor = SystemColors.ControlText;

                    }
                    else
                    {
                        myLabel.ForeColor = SystemColors.ControlDark;
                    }
                }

                // REXComboBox
                REXComboBox myREXComboBox = oCnt as REXComboBox;
                if (null != myREXComboBox)
                {
                    if (enable)
                    {
                        myREXComboBox.Enabled = enable;
                        myREXComboBox.BackColor = SystemColors.Window;
                        // set old behavior of OnDisableAction
                        myREXComboBox.OnDisableAction = EOnDisable.eSTANDARD;
                    }
                    else
                    {
                        myREXComboBox.BackColor = SystemColors.Control;
                        // use for not valid/optimize
                        myREXComboBox.Enabled = enable;
                        myREXComboBox.OnDisableAction = EOnDisable.eHIDE_FOREGROUND;
                    }
                }

                else
                {
                    // This branch is reached only when the control is not a REXComboBox.
                    ComboBox
                    myComboBox = oCnt as ComboBox;
                    if (null != myComboBox)
                    {
                        // whether the combobox is used optimaze or not
                        if (myComboBox.Tag != null)
                        {
                            // A ComboBox with any non-null Tag keeps its Enabled state. Only its
                            // background follows the enable flag.
                            if (enable)
                            {
                                myComboBox.BackColor = SystemColors.Window;
                            }
                            else
                            {
                                myComboBox.BackColor = SystemColors.Control;
                            }
                        }
                        else
                        {
                            if (enable)
                            {
                                myComboBox.Enabled = enable;
                                myComboBox.BackColor = SystemColors.Window;
                            }
                            else
                            {
                                myComboBox.Enabled = enable;
                                myComboBox.BackColor = SystemColors.Control;
                            }
                        }
                    }
                }

                // Recursion runs for any control with children, so the contents of panels and
                // group boxes follow the same rules.
                if (oCnt.Controls.Count > 0)
                {
                    ChangeParamEnable(oCnt.Controls, enable);
                }
            }
        }
        #endregion
        #region     Hidden Parameters from settings
        /// <summary>  
        /// Change visibility of parameters on the form.
        /// </summary>
        /// <param name="controls">Controls to change.</param>
        /// <param name="visible">Visible state.</param>
        public static void ChangeHidden(Control.ControlCollection controls, bool visible)
        {
            // Unlike ChangeParamEnable, there are no Tag exceptions here. Every edit box, label
            // and combo box is shown or hidden. Other control types keep their visibility, but
            // their children are still visited.
            foreach (Control oCnt in controls)
            {
                // NumericUpDown controls
                NumericUpDown nud = oCnt as NumericUpDown;
                if (null != nud)
                {
                    nud.Visible = visible;
                }

                // CREXEditbox controls
                CREXEditbox.EditBox myEditBox = oCnt as CREXEditbox.EditBox;
                if (null != myEditBox)
                {
                    myEditBox.Visible = visible;
                }

                // REXEditBox controls
                REXEditBox myREXEditBox = oCnt as REXEditBox;
                if (null != myREXEditBox)
                {
                    myREXEditBox.Visible = visible;
                }

                // Labels controls
                Label myLabel = oCnt as Label;
                if (null != myLabel)
                {
                    myLabel.Visible = visible;
                }

                // ComboBox controls
                ComboBox myComboBox = oCnt as ComboBox;  

                // This cast also catches derived combo boxes such as REXComboBox subclasses and
                // ComboBoxImage.
                if (null != myComboBox)
                {
                    myComboBox.Visible = visible;
                }

                if (oCnt.Controls.Count > 0)
                {
                    ChangeHidden(oCnt.Controls, visible);
                }
            }
        }
        #endregion

        #endregion
    }
}
