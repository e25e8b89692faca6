/*
 * Binds WinForms EditBox controls to unit settings from an REXExtension and keeps them in a
 * name-keyed dictionary, so callers can read and write their values by name, by registration index
 * or by the box itself. Registration reads a unit name and a power from each box's Tag. It then
 * sets the box's data type, separator, precision and unit symbol, and hooks its events. Value
 * accessors convert between the box's number and other scales through the extension's Units
 * methods: the "Our" variants use Display and Base, and the others use I2D and D2I with the
 * interface name or type fixed at construction. The m_ObjectInit flag is raised around every
 * programmatic write so that the text-change handler stays silent for changes the class makes
 * itself.
 */
using Autodesk.REX.Framework;
using REX.Controls.Forms.CREXEditbox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
  internal class REXControlEditBox
  {
    #region attribute and constructor

    /// <summary>
    /// Uses the fixed interface name "Common". Conversions later go through the REXInterfaceType
    /// overloads unless contextWork is OBJECT_WORK_ENVIRONMENT, in which case they pass that name
    /// instead.
    /// </summary>
    public REXControlEditBox(REXExtension extension, REXInterfaceType contextWork)
    {
      m_extension = extension;
      m_interfaceType = contextWork;
      m_interfaceName = "Common";

      m_ObjectControl = new Dictionary<string, FormsControlData>();
    }

    /// <summary>
    /// Fixes the type to OBJECT_WORK_ENVIRONMENT, so every conversion passes contextWorkName to the
    /// Units methods instead of an interface type.
    /// </summary>
    public REXControlEditBox(REXExtension extension, string contextWorkName)
    {
      m_extension = extension;
      m_interfaceType = REXInterfaceType.OBJECT_WORK_ENVIRONMENT;
      m_interfaceName = contextWorkName;

      m_ObjectControl = new Dictionary<string, FormsControlData>();
    }

    /// <summary>
    /// Sets the same state as the two-argument REXInterfaceType constructor; CountTexBox is not
    /// stored.
    /// </summary>
    public REXControlEditBox(REXExtension extension, int CountTexBox, REXInterfaceType contextWork)
    {
      m_extension = extension;
      m_interfaceType = contextWork;
      m_interfaceName = "Common";

      m_ObjectControl = new Dictionary<string, FormsControlData>();
    }

    /// <summary>
    /// Sets the same state as the two-argument string constructor; CountTexBox is not stored.
    /// </summary>
    public REXControlEditBox(REXExtension extension, int CountTexBox, string contextWorkName)
    {
      m_extension = extension;
      m_interfaceType = REXInterfaceType.OBJECT_WORK_ENVIRONMENT;
      m_interfaceName = contextWorkName;

      m_ObjectControl = new Dictionary<string, FormsControlData>();
    }

    #endregion

    #region Attribute

    /// <summary>
    /// Guard flag: while it is true, editBox_TextChanged raises no event. Setters raise it before
    /// writing to a box and lower it afterwards, and the handler itself clears it on every call.
    /// </summary>
    private bool m_ObjectInit = false;
    /// <summary>
    /// Per-box registration holding the unit name and power parsed from the box's Tag, together
    /// with the box they apply to. Every conversion call passes nameUnit and power along.
    /// </summary>
    private class FormsControlData
    {
      public int power;
      public string nameUnit;
      public EditBox editBox;
    }
    /// <summary>
    /// Handlers receive the box, its registration index and its current text.
    /// </summary>
    public delegate void EventHandlerChange(object sender, int number, string str);
    public event EventHandlerChange ControlEditBoxError;
    public event EventHandlerChange ControlEditBoxOk;
    public delegate void EventHandlerLost(object sender, int number);
    public event EventHandlerLost ControlEditBoxLostFocus;
    private REXExtension m_extension;
    private REXInterfaceType m_interfaceType;
    private string m_interfaceName;
    /// <summary>
    /// Keyed by the registration name, which is the box's Name unless one is given. Lookups by
    /// index or by box walk this dictionary's enumeration, so indexes reported by events match
    /// those accepted by the int overloads.
    /// </summary>
    private Dictionary<string, FormsControlData> m_ObjectControl;

    #endregion

    #region Member Function

    /// <summary>
    /// Forgets every registered control and detaches the event handlers from its box.
    /// </summary>
    public void Clear()
    {
      // Lowering the guard means the first text change after boxes are registered again reports
      // events.
      m_ObjectInit = false;
      foreach (FormsControlData fcd in m_ObjectControl.Values)
      {
        fcd.editBox.TextChanged -= editBox_TextChanged;
        fcd.editBox.LostFocus -= editBox_LostFocus;
        fcd.editBox.PreviewKeyDown -= editBox_PreviewKeyDown;
        fcd.editBox.EnabledChanged -= editBox_EnableChange;
      }
      m_ObjectControl.Clear();
    }

    public void CreateGroupControl(UserControl myUserControl)
    {
      this.CreateGroupControl(myUserControl.Controls);
    }

    /// <summary>
    /// Walks the control tree depth first, so boxes inside nested panels or group boxes are
    /// registered too. Each box is registered under its own Name; a second box with a Name already
    /// registered is configured but not added.
    /// </summary>
    public void CreateGroupControl(Control.ControlCollection controls)
    {
      foreach (Control ctrl in controls)
      {
        EditBox? eb = ctrl as EditBox;
        if (eb is not null)
        {
          CreateParamControl(eb);
        }

        if (ctrl.Controls.Count > 0)
        {
          CreateGroupControl(ctrl.Controls);
        }
      }
    }

    public bool CreateParamControl(int CurEditBox, EditBox myEditBox)
    {
      return CreateParamControl(myEditBox);
    }

    public bool CreateParamControl(EditBox myEditBox)
    {
      return CreateParamControl(myEditBox, "");
    }

    /// <summary>
    /// Returns false for a null box or for a name already in the dictionary. In the second case the
    /// box is still reconfigured below but keeps its earlier registration.
    /// </summary>
    public bool CreateParamControl(EditBox myEditBox, String nameEditBox)
    {
      if (myEditBox != null)
      {
        FormsControlData fcd = new FormsControlData();

        int power = 1;
        String nameUnit = "";

        // A Tag of "Length 2" gives nameUnit "Length" and power 2; a null Tag leaves "" and 1.
        GetUnitandPowerformString(myEditBox.Tag, out nameUnit, out power);

        fcd.editBox = myEditBox;
        fcd.power = power;
        fcd.nameUnit = nameUnit;

        myEditBox.EngineeringFormat = m_extension.Units.UnitsBase.Exponential(nameUnit);

        REXUnitsDisplayTypes rdt = m_extension.Units.UnitsBase.DisplayType(nameUnit);
        // A power above 1 forces DECIMAL even when the unit displays as fractional feet-inches or
        // fractional inches, so only power-1 imperial units get a fractional editor. Any other
        // display type falls through to TEXT.
        if (rdt == REXUnitsDisplayTypes.METRIC || power > 1)
        {
          myEditBox.DataType = EditBox.EControlType.DECIMAL;
        }
        else
        {
          if (rdt == REXUnitsDisplayTypes.FRACTIONAL_FEET_INCHES)
          {
            myEditBox.DataType = EditBox.EControlType.IMPERIAL_FRACTIONAL_FEET_INCHES;
          }
          else
          {
            if (rdt == REXUnitsDisplayTypes.FRACTIONAL_INCHES)
            {
              myEditBox.DataType = EditBox.EControlType.IMPERIAL_FRACTIONAL_INCHES;
            }
            else
            {
              myEditBox.DataType = EditBox.EControlType.TEXT;
            }
          }
        }

        // Applied last, so an empty or "UC_Text" unit is always TEXT whatever its display type,
        // and every numeric getter and setter then skips the box.
        if (nameUnit == "" || nameUnit == "UC_Text")
        {
          myEditBox.DataType = EditBox.EControlType.TEXT;
        }

        myEditBox.Separator = m_extension.Units.UnitsBase.DecimalSeparatorDisplay;

        // Both the symbol and the rounding take the power, so they follow the parsed exponent and
        // not only the unit.
        String strUnit = m_extension.Units.DisplayName(nameUnit, power);
        myEditBox.RoundingIncrement = m_extension.Units.UnitsBase.Precision(nameUnit, power);
        myEditBox.UnitSymbol = strUnit;

        myEditBox.RememberCorrect = true;

        // With no explicit name the box's Name becomes the key, which is also what
        // GetObject(EditBox) and GetIndex(EditBox) compare against.
        if (nameEditBox == "") nameEditBox = myEditBox.Name;

        if (!m_ObjectControl.ContainsKey(nameEditBox))
        {
          // Handlers are attached only when the registration is kept, so a box registered twice
          // reports each event once.
          myEditBox.TextChanged += editBox_TextChanged;
          myEditBox.LostFocus += editBox_LostFocus;
          myEditBox.PreviewKeyDown += editBox_PreviewKeyDown;
          myEditBox.EnabledChanged += editBox_EnableChange;
          m_ObjectControl.Add(nameEditBox, fcd);
          return true;
        }
      }
      return false;
    }

    public bool SetMaxValue(string nameEditBox, bool CheckVal, double baseVal)
    {
      return this.SetMaxValue(GetObject(nameEditBox), CheckVal, baseVal);
    }
    public bool SetMaxValue(int CurEditBox, bool CheckVal, double baseVal)
    {
      return this.SetMaxValue(GetObject(CurEditBox), CheckVal, baseVal);
    }
    public bool SetMaxValue(EditBox myEditBox, bool CheckVal, double baseVal)
    {
      return this.SetMaxValue(GetObject(myEditBox), CheckVal, baseVal);
    }
    /// <summary>
    /// Shared body of the three public overloads. A failed lookup yields null, and the method then
    /// returns false without touching any box.
    /// </summary>
    bool SetMaxValue(FormsControlData fcd, bool CheckVal, double baseVal)
    {
      if (fcd != null)
      {
        // Guard up, so any TextChanged raised while the range is written is ignored.
        m_ObjectInit = true;
        fcd.editBox.RangeMaxCheck = CheckVal;
        // This branch repeats in every accessor that is not an "Our" variant:
        // OBJECT_WORK_ENVIRONMENT selects the overload taking the interface name, and any other
        // type selects the overload taking the type itself.
        if (m_interfaceType == REXInterfaceType.OBJECT_WORK_ENVIRONMENT)
          fcd.editBox.RangeMax = m_extension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceName);
        else
          fcd.editBox.RangeMax = m_extension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceType);
        m_ObjectInit = false;
        return true;
      }
      return false;
    }

    public bool SetOurMaxValue(string nameEditBox, bool CheckVal, double baseVal)
    {
      return this.SetOurMaxValue(GetObject(nameEditBox), CheckVal, baseVal);
    }
    public bool SetOurMaxValue(int CurEditBox, bool CheckVal, double baseVal)
    {
      return this.SetOurMaxValue(GetObject(CurEditBox), CheckVal, baseVal);
    }
    public bool SetOurMaxValue(EditBox myEditBox, bool CheckVal, double baseVal)
    {
      return this.SetOurMaxValue(GetObject(myEditBox), CheckVal, baseVal);
    }
    bool SetOurMaxValue(FormsControlData fcd, bool CheckVal, double baseVal)
    {
      if (fcd != null)
      {
        m_ObjectInit = true;
        fcd.editBox.RangeMaxCheck = CheckVal;
        // Converts with Units.Display only, so neither the interface name nor the interface type
        // plays any part in the "Our" variants.
        fcd.editBox.RangeMax = m_extension.Units.Display(baseVal, fcd.nameUnit, fcd.power);
        m_ObjectInit = false;
        return true;
      }
      return false;
    }


    public bool SetMinValue(string nameEditBox, bool CheckVal, double baseVal)
    {
      return this.SetMinValue(GetObject(nameEditBox), CheckVal, baseVal);
    }
    public bool SetMinValue(int CurEditBox, bool CheckVal, double baseVal)
    {
      return this.SetMinValue(GetObject(CurEditBox), CheckVal, baseVal);
    }
    public bool SetMinValue(EditBox myEditBox, bool CheckVal, double baseVal)
    {
      return this.SetMinValue(GetObject(myEditBox), CheckVal, baseVal);
    }
    bool SetMinValue(FormsControlData fcd, bool CheckVal, double baseVal)
    {
      if (fcd != null)
      {
        m_ObjectInit = true;
        fcd.editBox.RangeMinCheck = CheckVal;
        if (m_interfaceType == REXInterfaceType.OBJECT_WORK_ENVIRONMENT)
          fcd.editBox.RangeMin = m_extension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceName);
        else
          fcd.editBox.RangeMin = m_extension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceType);
        m_ObjectInit = false;
        return true;
      }
      return false;
    }
    public bool SetOurMinValue(string nameEditBox, bool CheckVal, double baseVal)
    {
      return this.SetOurMinValue(GetObject(nameEditBox), CheckVal, baseVal);
    }
    public bool SetOurMinValue(int CurEditBox, bool CheckVal, double baseVal)
    {
      return this.SetOurMinValue(GetObject(CurEditBox), CheckVal, baseVal);
    }
    public bool SetOurMinValue(EditBox myEditBox, bool CheckVal, double baseVal)
    {
      return this.SetOurMinValue(GetObject(myEditBox), CheckVal, baseVal);
    }
    bool SetOurMinValue(FormsControlData fcd, bool CheckVal, double baseVal)
    {
      if (fcd != null)
      {
        m_ObjectInit = true;
        fcd.editBox.RangeMinCheck = CheckVal;
        fcd.editBox.RangeMin = m_extension.Units.Display(baseVal, fcd.nameUnit, fcd.power);
        m_ObjectInit = false;
        return true;
      }
      return false;
    }

    public int Count
    {
      get { return m_ObjectControl.Count; }
    }

    public double GetDataBase_dbl(string nameEditBox)
    {
      return this.GetDataBase_dbl(GetObject(nameEditBox));
    }
    public double GetDataBase_dbl(int CurEditBox)
    {
      return this.GetDataBase_dbl(GetObject(CurEditBox));
    }
    public double GetDataBase_dbl(EditBox myEditBox)
    {
      return this.GetDataBase_dbl(GetObject(myEditBox));
    }
    /// <summary>
    /// Returns 0 when the box is unknown, when its state is neither eOK nor eEMPTY, or when it
    /// holds TEXT. A 0 result therefore cannot tell those cases apart from a real zero.
    /// </summary>
    double GetDataBase_dbl(FormsControlData fcd)
    {
      if (fcd != null)
      {
        EditBox myEditBox = fcd.editBox;
        // An eEMPTY box still passes, and its GetValue result is converted like any other value.
        if (myEditBox.GetState() == EControlState.eOK || myEditBox.GetState() == EControlState.eEMPTY)
        {
          if (myEditBox.DataType != EditBox.EControlType.TEXT)
          {
            if (m_interfaceType == REXInterfaceType.OBJECT_WORK_ENVIRONMENT)
              return m_extension.Units.D2I(myEditBox.GetValue(), fcd.nameUnit, fcd.power, m_interfaceName);
            else
              return m_extension.Units.D2I(myEditBox.GetValue(), fcd.nameUnit, fcd.power, m_interfaceType);
          }
        }
      }
      return 0;
    }

    public double GetOurDataBase_dbl(string nameEditBox)
    {
      return this.GetOurDataBase_dbl(GetObject(nameEditBox));
    }
    public double GetOurDataBase_dbl(int CurEditBox)
    {
      return this.GetOurDataBase_dbl(GetObject(CurEditBox));
    }
    public double GetOurDataBase_dbl(EditBox myEditBox)
    {
      return this.GetOurDataBase_dbl(GetObject(myEditBox));
    }
    double GetOurDataBase_dbl(FormsControlData fcd)
    {
      if (fcd != null)
      {
        EditBox myEditBox = fcd.editBox;
        if (myEditBox.GetState() == EControlState.eOK || myEditBox.GetState() == EControlState.eEMPTY)
        {
          if (myEditBox.DataType != EditBox.EControlType.TEXT)
          {
            // Converts the box's value with Units.Base, the call used by all "Our" getters; the
            // "Our" setters use Display.
            return m_extension.Units.Base(myEditBox.GetValue(), fcd.nameUnit, fcd.power);
          }
        }
      }
      return 0;
    }

    public bool SetDataBase_dbl(string nameEditBox, double Value)
    {
      return this.SetDataBase_dbl(GetObject(nameEditBox), Value);
    }
    public bool SetDataBase_dbl(int CurEditBox, double Value)
    {
      return this.SetDataBase_dbl(GetObject(CurEditBox), Value);
    }
    public bool SetDataBase_dbl(EditBox myEditBox, double Value)
    {
      return this.SetDataBase_dbl(GetObject(myEditBox), Value);
    }
    /// <summary>
    /// Returns false for an unknown box or a TEXT box and leaves its content unchanged. Otherwise
    /// it converts Value through Units.I2D and writes it under the guard.
    /// </summary>
    bool SetDataBase_dbl(FormsControlData fcd, double Value)
    {
      if (fcd != null)
      {
        EditBox myEditBox = fcd.editBox;
        if (myEditBox.DataType != EditBox.EControlType.TEXT)
        {
          m_ObjectInit = true;
          if (m_interfaceType == REXInterfaceType.OBJECT_WORK_ENVIRONMENT)
            myEditBox.SetValue(m_extension.Units.I2D(Value, fcd.nameUnit, fcd.power, m_interfaceName));
          else
            myEditBox.SetValue(m_extension.Units.I2D(Value, fcd.nameUnit, fcd.power, m_interfaceType));
          m_ObjectInit = false;
          return true;
        }
      }
      return false;
    }

    public bool SetOurDataBase_dbl(string nameEditBox, double Value)
    {
      return this.SetOurDataBase_dbl(GetObject(nameEditBox), Value);
    }
    public bool SetOurDataBase_dbl(int CurEditBox, double Value)
    {
      return this.SetOurDataBase_dbl(GetObject(CurEditBox), Value);
    }
    public bool SetOurDataBase_dbl(EditBox myEditBox, double Value)
    {
      return this.SetOurDataBase_dbl(GetObject(myEditBox), Value);
    }
    bool SetOurDataBase_dbl(FormsControlData fcd, double Value)
    {
      if (fcd != null)
      {
        EditBox myEditBox = fcd.editBox;
        if (myEditBox.DataType != EditBox.EControlType.TEXT)
        {
          m_ObjectInit = true;
          myEditBox.SetValue(m_extension.Units.Display(Value, fcd.nameUnit, fcd.power));
          m_ObjectInit = false;
          return true;
        }
      }
      return false;
    }

    public double GetDataUser_dbl(string nameEditBox)
    {
      return this.GetDataUser_dbl(GetObject(nameEditBox));
    }
    public double GetDataUser_dbl(int CurEditBox)
    {
      return this.GetDataUser_dbl(GetObject(CurEditBox));
    }
    public double GetDataUser_dbl(EditBox myEditBox)
    {
      return this.GetDataUser_dbl(GetObject(myEditBox));
    }
    /// <summary>
    /// Returns the number exactly as the box holds it, with no unit conversion, under the same
    /// state and TEXT rules as the converting getters.
    /// </summary>
    double GetDataUser_dbl(FormsControlData fcd)
    {
      if (fcd != null)
      {
        EditBox myEditBox = fcd.editBox;
        if (myEditBox.GetState() == EControlState.eOK || myEditBox.GetState() == EControlState.eEMPTY)
        {
          if (myEditBox.DataType != EditBox.EControlType.TEXT)
          {
            return myEditBox.GetValue();
          }
        }
      }
      return 0;
    }

    public bool SetDataUser_dbl(string nameEditBox, double Value)
    {
      return this.SetDataUser_dbl(GetObject(nameEditBox), Value);
    }
    public bool SetDataUser_dbl(int CurEditBox, double Value)
    {
      return this.SetDataUser_dbl(GetObject(CurEditBox), Value);
    }
    public bool SetDataUser_dbl(EditBox myEditBox, double Value)
    {
      return this.SetDataUser_dbl(GetObject(myEditBox), Value);
    }
    /// <summary>
    /// Writes Value unconverted. The guard keeps any resulting text change from raising
    /// ControlEditBoxOk or ControlEditBoxError.
    /// </summary>
    bool SetDataUser_dbl(FormsControlData fcd, double Value)
    {
      if (fcd != null)
      {
        EditBox myEditBox = fcd.editBox;
        if (myEditBox.DataType != EditBox.EControlType.TEXT)
        {
          m_ObjectInit = true;
          myEditBox.SetValue(Value);
          m_ObjectInit = false;
          return true;
        }
      }
      return false;
    }

    public string GetDataText(string nameEditBox)
    {
      return this.GetDataText(GetObject(nameEditBox));
    }
    public string GetDataText(int CurEditBox)
    {
      return this.GetDataText(GetObject(CurEditBox));
    }
    public string GetDataText(EditBox myEditBox)
    {
      return this.GetDataText(GetObject(myEditBox));
    }
    /// <summary>
    /// Reads Text directly, so it works for numeric and TEXT boxes alike. It returns "" for an
    /// unknown box or an empty text.
    /// </summary>
    string GetDataText(FormsControlData fcd)
    {
      if (fcd != null)
      {
        return fcd.editBox.Text;
      }
      return "";
    }

    public string SetDataText(string nameEditBox, string Value)
    {
      return this.SetDataText(GetObject(nameEditBox), Value);
    }
    public string SetDataText(int CurEditBox, string Value)
    {
      return this.SetDataText(GetObject(CurEditBox), Value);
    }
    public string SetDataText(EditBox myEditBox, string Value)
    {
      return this.SetDataText(GetObject(myEditBox), Value);
    }
    /// <summary>
    /// Writes through SetValue whatever the data type and returns "" in every case, so the result
    /// carries no status.
    /// </summary>
    string SetDataText(FormsControlData fcd, string Value)
    {
      if (fcd != null)
      {
        m_ObjectInit = true;
        fcd.editBox.SetValue(Value);
        m_ObjectInit = false;
      }
      return "";
    }

    /// <summary>
    /// Gives the name's position in the dictionary's enumeration, or -1 when the name is not
    /// registered.
    /// </summary>
    public Int32 GetControlIndex(string nameEditBox)
    {
      return this.GetIndex(nameEditBox);
    }
    public Int32 GetControlIndex(EditBox editBox)
    {
      return this.GetIndex(editBox);
    }

    #endregion

    #region Event

    /// <summary>
    /// Runs for every registered box. Events go out only when the guard is down, and the handler
    /// raises the guard while it works, so text changes made by event subscribers during the call
    /// stay silent.
    /// </summary>
    void editBox_TextChanged(object sender, EventArgs e)
    {
      if (m_ObjectInit == false)
      {
        m_ObjectInit = true;

        EditBox eb = (EditBox)sender;
        int i = GetControlIndex(eb);

        if (0 <= i)
        {
          // Any state other than eOK, eEMPTY included, is reported to ControlEditBoxError with the
          // current text; only eOK reaches ControlEditBoxOk.
          if (eb.GetState() != EControlState.eOK || eb.GetState() == EControlState.eEMPTY)
          {
            if (ControlEditBoxError != null)
              ControlEditBoxError(sender, i, eb.Text);
          }
          else
          {
            if (ControlEditBoxOk != null)
              ControlEditBoxOk(sender, i, eb.Text);
          }
        }
      }
      // Cleared unconditionally, so a guard set by editBox_EnableChange suppresses only the next
      // text change.
      m_ObjectInit = false;
    }

    /// <summary>
    /// Raises the guard without lowering it. The next TextChanged from any registered box is then
    /// ignored, and that call clears the flag.
    /// </summary>
    void editBox_EnableChange(object sender, EventArgs e)
    {
      m_ObjectInit = true;
    }

    /// <summary>
    /// A box not found by Name gets index -1 and raises nothing; otherwise the event carries the
    /// registration index.
    /// </summary>
    void editBox_LostFocus(object sender, EventArgs e)
    {
      EditBox eb = (EditBox)sender;
      int i = GetControlIndex(eb);
      if (0 <= i)
      {
        if (ControlEditBoxLostFocus != null)
          ControlEditBoxLostFocus(sender, i);
      }
    }

    /// <summary>
    /// Enter produces the same ControlEditBoxLostFocus notification as leaving the box, although
    /// focus does not move.
    /// </summary>
    void editBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        editBox_LostFocus(sender, e);
      }
    }

    #endregion

    #region Func

    /// <summary>
    /// Matches on the control's Name rather than on the dictionary key or the reference. A box
    /// registered under a custom name is still found, and two boxes sharing a Name resolve to the
    /// first one enumerated.
    /// </summary>
    private FormsControlData GetObject(EditBox myEditBox)
    {
      Dictionary<string, FormsControlData>.Enumerator enumerator = m_ObjectControl.GetEnumerator();
      while (enumerator.MoveNext())
      {
        FormsControlData fcd = enumerator.Current.Value;

        if (fcd.editBox.Name.CompareTo(myEditBox.Name) == 0)
        {
          return fcd;
        }
      }
      return null;
    }

    /// <summary>
    /// Looks up the registration key, which is the custom name when one was passed to
    /// CreateParamControl and is then not necessarily the box's Name.
    /// </summary>
    private FormsControlData GetObject(String name)
    {
      FormsControlData fcd = null;
      if (m_ObjectControl.TryGetValue(name, out fcd))
      {
        return fcd;
      }
      return null;
    }

    /// <summary>
    /// Walks the enumeration up to position indx, one step per earlier entry. A negative or
    /// out-of-range index returns null.
    /// </summary>
    private FormsControlData GetObject(int indx)
    {
      if (indx >= 0 && indx < m_ObjectControl.Count)
      {
        Dictionary<string, FormsControlData>.Enumerator enumerator = m_ObjectControl.GetEnumerator();
        int i = 0;
        while (enumerator.MoveNext())
        {
          if (i == indx)
          {
            return enumerator.Current.Value;
          }
          i++;
        }
      }
      return null;
    }
    /// <summary>
    /// Counts entries up to the first one whose box has the same Name and returns -1 when none
    /// does. It uses the same enumeration order as GetObject(int), so the two agree.
    /// </summary>
    private Int32 GetIndex(EditBox myEditBox)
    {
      Dictionary<string, FormsControlData>.Enumerator enumerator = m_ObjectControl.GetEnumerator();
      Int32 indx = -1;
      while (enumerator.MoveNext())
      {
        indx++;
        FormsControlData fcd = enumerator.Current.Value;

        if (fcd.editBox.Name.CompareTo(myEditBox.Name) == 0)
        {
          return indx;
        }
      }
      return -1;
    }
    /// <summary>
    /// Compares keys rather than box names, so it finds custom-named registrations that the EditBox
    /// overload would match only by Name.
    /// </summary>
    private Int32 GetIndex(string nameEditBox)
    {
      Dictionary<string, FormsControlData>.Enumerator enumerator = m_ObjectControl.GetEnumerator();
      Int32 indx = -1;
      while (enumerator.MoveNext())
      {
        indx++;
        if (enumerator.Current.Key == nameEditBox)
        {
          return indx;
        }
      }
      return -1;
    }

    /// <summary>
    /// Splits a Tag such as "Length 2" into unit "Length" and power 2. The unit ends at the first
    /// space, comma or dot, and the power is the first single digit after that point. A Tag without
    /// a digit after the separator keeps power 1.
    /// </summary>
    private void GetUnitandPowerformString(object tag, out String unit, out int power)
    {
      int i;
      unit = "";
      power = 1;

      if (tag != null)
      {
        String strText = tag.ToString();
        unit = strText;
        
        // If no separator appears, i ends equal to the length and unit stays the whole text.
        for (i = 0; i < strText.Length; i++)
        {
          String strTemp = strText.Substring(i, 1);
          if (strTemp == " " || strTemp == "," || strTemp == ".")
          {
            if (i >= 1)
            {
              unit = strText.Substring(0, i);
            }
            else
            {
              unit = "";
            }
            break;
          }
        }
        // Searches only after the separator. For "Length", k starts past the end and power stays
        // 1; for ",3", unit becomes "" and power 3.
        for (int k = (i + 1); k < strText.Length; k++)
        {
          // Each character is parsed alone, so in "Area 12" the first digit 1 wins and power is 1,
          // not 12.
          if (Int32.TryParse(strText.Substring(k, 1), out int digit))
          {
            power = digit;
            break;
          }
        }
      }
    }
    #endregion
  }
}
