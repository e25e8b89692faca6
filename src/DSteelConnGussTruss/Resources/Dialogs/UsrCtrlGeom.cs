/*
 * Edits the geometry of a truss gusset joint: which of five bars are present, whether each is
 * bolted or welded, whether bars 1 and 2 form one continuous line, and a shared shear-portion
 * setting. SetDialog copies the shared Data object into the controls while onSetDialogFlag makes
 * most handlers ignore the resulting events, and SetData copies the check and radio states back.
 * Between those two calls each handler writes its change straight into Data. It then refreshes the
 * controls through SetProperControls_Flange, the preview through SetProperPicture, and the
 * extension's right-panel layout items through FitLayouts. Except under the REX_COM product type,
 * a UserControlJointNoName in jointNoNamePanel gets the same SetLayout, SetDialog and SetData
 * calls.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Components;
using REX.DSteelConnGuss;

#endregion

namespace REX.DSteelConnGussTruss.Resources.Dialogs
{
	public class UsrCtrlGeom : REXExtensionControl
	{
    /// <summary>
    /// Created and placed in jointNoNamePanel only when the product type is not REX_COM; otherwise
    /// it stays null, so every use of it sits behind the same product-type test.
    /// </summary>
    public UserControlJointNoName m_UsrCtrlRobotJointNoName;
    
    #region private members

    /// <summary>
    /// Model shared with the extension. Handlers write into it at once, not only in SetData. It
    /// stays null when the parameterless constructor is used.
    /// </summary>
    private Data m_Data;
		private Bitmap bmpUL;
    private Bitmap bmpUC;
    private Bitmap bmpUR;
    private Bitmap bmpDL;
    private Bitmap bmpDC;
    private Bitmap bmpDR;
    private REXDFM dfm;
    /// <summary>
    /// True only while SetDialog fills the controls, so most handlers return early instead of
    /// repeating data writes and redraws for programmatic changes.
    /// </summary>
    private bool onSetDialogFlag = false;

    #endregion

    #region Form Designer

		/// <summary>
		/// Designer container; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private REX.Controls.Forms.REXPictureBox pictureBox;
		private System.Windows.Forms.RadioButton Bar1RadioButton2;
		private System.Windows.Forms.RadioButton Bar1RadioButton1;
		private System.Windows.Forms.CheckBox Bar1CheckBox;
		private System.Windows.Forms.CheckBox Bar2CheckBox;
		private System.Windows.Forms.RadioButton Bar2RadioButton2;
		private System.Windows.Forms.RadioButton Bar2RadioButton1;
		private System.Windows.Forms.CheckBox Bar3CheckBox;
		private System.Windows.Forms.RadioButton Bar3RadioButton2;
		private System.Windows.Forms.RadioButton Bar3RadioButton1;
    private System.Windows.Forms.GroupBox Bar4GroupBox;
    private System.Windows.Forms.CheckBox Bar4CheckBox;
		private System.Windows.Forms.RadioButton Bar4RadioButton2;
		private System.Windows.Forms.RadioButton Bar4RadioButton1;
    private System.Windows.Forms.CheckBox Bar5CheckBox;
		private System.Windows.Forms.RadioButton Bar5RadioButton2;
		private System.Windows.Forms.RadioButton Bar5RadioButton1;
		private System.Windows.Forms.CheckBox Continuous12lineCheckBox;
    private System.Windows.Forms.GroupBox Bars12GroupBox;
    private System.Windows.Forms.GroupBox Bars35GroupBox;
    private System.Windows.Forms.Panel Bar5Panel;
    private System.Windows.Forms.Panel Bar3Panel;
    private System.Windows.Forms.Panel Bar2Panel;
    private System.Windows.Forms.Panel Bar1Panel;
    private System.Windows.Forms.Panel jointNoNamePanel;
    private System.Windows.Forms.CheckBox ShearPlaneCheckBox;
    private System.Windows.Forms.GroupBox SherPlaneGroupBox;
    private System.Windows.Forms.RadioButton UnthreadedRadioButton;
    private System.Windows.Forms.RadioButton ThreadedRadioButton;

    #endregion

    #region Constructors

    /// <summary>
    /// Used by the designer; m_Data stays null here, which SetProperPicture tolerates.
    /// </summary>
    public UsrCtrlGeom()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary>
    /// Takes the Data object from the Extension passed in; Ext must be of that Extension type, or
    /// the cast throws.
    /// </summary>
    public UsrCtrlGeom(REXExtension Ext)
      : base(Ext)
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      base.ThisExtension = Ext;
      this.m_Data = ((Extension)Ext).Data;

      // Robot's components
      if (REXInterfaceType.REX_COM != base.ThisExtension.ThisApplication.Context2.Product.Type)
      {
        m_UsrCtrlRobotJointNoName = new UserControlJointNoName(ThisExtension);
        this.jointNoNamePanel.Controls.Add(m_UsrCtrlRobotJointNoName);
      }
    }
    #endregion

    /// <summary>
    /// Forwards the layout call to the joint-name control; no other layout work is done here.
    /// </summary>
    public void SetLayout()
    {
      if (REXInterfaceType.REX_COM != base.ThisExtension.ThisApplication.Context2.Product.Type)
      {
        m_UsrCtrlRobotJointNoName.SetLayout();
      }
    }

    #region Set/Get Data
    /// <summary>
    /// Loads Data into the controls. A flange connection shows both bar groups and mirrors every
    /// bar. Any other connection type hides them and leaves only the post (bar 4), which is forced
    /// on and locked. The shear-portion controls then follow Data, and the flag is cleared at the
    /// end so later user edits reach the handlers.
    /// </summary>
    public void SetDialog()
    {
      this.onSetDialogFlag = true;

      // Robot's components
      if (REXInterfaceType.REX_COM != base.ThisExtension.ThisApplication.Context2.Product.Type)
      {
        m_UsrCtrlRobotJointNoName.SetDialog();
      }

      // -- Controls --------------------------------
      if (m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.flange)
      {
        this.Bars35GroupBox.Visible = true;
        this.Bars12GroupBox.Visible = true;
        this.Bar4CheckBox.Enabled = true;
        SetProperControls_Flange();
        SetProperPicture();
      }
      else
      {
        this.Bars35GroupBox.Visible = false;
        this.Bars12GroupBox.Visible = false;
        // Bar4CheckBox_CheckedChanged stores post.exist before its flag test, so if the box was
        // unchecked this line also sets post.exist to true in Data.
        Bar4CheckBox.Checked = true;
        this.Bar4CheckBox.Enabled = false;
        this.Bar4CheckBox.Text = Strings.Texts.Bar;
        SetProperControls_Simple();
      }

      // Runs after the controls are set so the layout items follow the present bars; in the simple
      // case only L4, L7 and L9 end up shown.
      FitLayouts();
      SetProperPicture();
      // A value other than unthreaded or threaded leaves both buttons as they are.
      switch (m_Data.globalParams.allShearPortion)
      {
        case Data.ShearPortionType.unthreaded:
          UnthreadedRadioButton.Checked = true;
          break;
        case Data.ShearPortionType.threaded:
          ThreadedRadioButton.Checked = true;
          break;
        default:
          break;
      }
      SherPlaneGroupBox.Enabled = m_Data.globalParams.isAllShearPortion;
      // Setting this may raise ShearPlaneCheckBox_CheckedChanged, which has no flag test and
      // writes the same value back to Data.
      ShearPlaneCheckBox.Checked = m_Data.globalParams.isAllShearPortion;
      onSetDialogFlag = false;
    }
    /// <summary>
    /// Copies the check and radio states into Data. For each bar the fix type comes from
    /// RadioButton1 alone: checked means bolted, anything else welded. In the simple connection the
    /// hidden bar 1, 2, 3 and 5 controls are written as well.
    /// </summary>
    public void SetData()
    {
      // Robot's components
      if (REXInterfaceType.REX_COM != base.ThisExtension.ThisApplication.Context2.Product.Type)
      {
        m_UsrCtrlRobotJointNoName.SetData();
      }

      // -- Commmon --------------------------------
      m_Data.flangeLeft.exist = Bar1CheckBox.Checked;
      m_Data.flangeRight.exist = Bar2CheckBox.Checked;
      m_Data.diagonalLeft.exist = Bar3CheckBox.Checked;
      m_Data.post.exist = Bar4CheckBox.Checked;
      m_Data.diagonalRight.exist = Bar5CheckBox.Checked;

      m_Data.flangeLeft.fixType = Bar1RadioButton1.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      m_Data.flangeRight.fixType = Bar2RadioButton1.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      m_Data.diagonalLeft.fixType = Bar3RadioButton1.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      m_Data.post.fixType = Bar4RadioButton1.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      m_Data.diagonalRight.fixType = Bar5RadioButton1.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;

      m_Data.gussetFlange.isContinuous12line = Continuous12lineCheckBox.Checked;
    }
    /// <summary>
    /// Mirrors every bar's presence and fix type into the controls, enabling a bar's radio buttons
    /// only when that bar exists.
    /// </summary>
    void SetProperControls_Flange()
    {
      Continuous12lineCheckBox.Checked = m_Data.gussetFlange.isContinuous12line;

      Bar1CheckBox.Checked = m_Data.flangeLeft.exist;
      Bar2CheckBox.Checked = m_Data.flangeRight.exist;
      Bar3CheckBox.Checked = m_Data.diagonalLeft.exist;
      Bar4CheckBox.Checked = m_Data.post.exist;
      Bar5CheckBox.Checked = m_Data.diagonalRight.exist;

      // Both buttons of each pair are set explicitly, RadioButton1 for bolted and RadioButton2 for
      // welded.
      Bar1RadioButton1.Checked = m_Data.flangeLeft.fixType == Data.FixTypeParams.bolted;
      Bar2RadioButton1.Checked = m_Data.flangeRight.fixType == Data.FixTypeParams.bolted;
      Bar3RadioButton1.Checked = m_Data.diagonalLeft.fixType == Data.FixTypeParams.bolted;
      Bar4RadioButton1.Checked = m_Data.post.fixType == Data.FixTypeParams.bolted;
      Bar5RadioButton1.Checked = m_Data.diagonalRight.fixType == Data.FixTypeParams.bolted;

      Bar1RadioButton2.Checked = m_Data.flangeLeft.fixType == Data.FixTypeParams.welded;
      Bar2RadioButton2.Checked = m_Data.flangeRight.fixType == Data.FixTypeParams.welded;
      Bar3RadioButton2.Checked = m_Data.diagonalLeft.fixType == Data.FixTypeParams.welded;
      Bar4RadioButton2.Checked = m_Data.post.fixType == Data.FixTypeParams.welded;
      Bar5RadioButton2.Checked = m_Data.diagonalRight.fixType == Data.FixTypeParams.welded;

      Bar1RadioButton1.Enabled = m_Data.flangeLeft.exist;
      Bar1RadioButton2.Enabled = m_Data.flangeLeft.exist;

      Bar2RadioButton1.Enabled = m_Data.flangeRight.exist;
      Bar2RadioButton2.Enabled = m_Data.flangeRight.exist;

      Bar3RadioButton1.Enabled = m_Data.diagonalLeft.exist;
      Bar3RadioButton2.Enabled = m_Data.diagonalLeft.exist;

      Bar4RadioButton1.Enabled = m_Data.post.exist;
      Bar4RadioButton2.Enabled = m_Data.post.exist;

      Bar5RadioButton1.Enabled = m_Data.diagonalRight.exist;
      Bar5RadioButton2.Enabled = m_Data.diagonalRight.exist;

      // The continuous-line option is offered only while at least one flange bar exists.
      Continuous12lineCheckBox.Enabled = m_Data.flangeLeft.exist || m_Data.flangeRight.exist;

      // With a continuous line bar 2 follows bar 1, so its own radio buttons are disabled.
      if (m_Data.gussetFlange.isContinuous12line)
      {
        Bar2CheckBox.Enabled = false;
        Bar2RadioButton1.Enabled = false;
        Bar2RadioButton2.Enabled = false;
      }
      else
      {
        Bar2CheckBox.Enabled = true;
      }
      // These run last, so every bar check box's final Enabled state is !isFromStructure,
      // including Bar2CheckBox after the branch above. When isFromStructure is true no bar can be
      // added or removed here.
      Bar1CheckBox.Enabled = !m_Data.globalParams.isFromStructure;
      Bar2CheckBox.Enabled = !m_Data.globalParams.isFromStructure;
      Bar3CheckBox.Enabled = !m_Data.globalParams.isFromStructure;
      Bar4CheckBox.Enabled = !m_Data.globalParams.isFromStructure;
      Bar5CheckBox.Enabled = !m_Data.globalParams.isFromStructure;
    }
    /// <summary>
    /// In the simple connection only the post's controls are visible, so only its radio pair is
    /// refreshed.
    /// </summary>
    void SetProperControls_Simple()
    {
      Bar4RadioButton1.Checked = m_Data.post.fixType == Data.FixTypeParams.bolted;
      Bar4RadioButton2.Checked = m_Data.post.fixType == Data.FixTypeParams.welded;
    }
    #endregion

    #region Right Panel - Layout
    /// <summary>
    /// Shows or hides the extension's right-panel layout items to match the bars in Data; each item
    /// is looked up by name and skipped when absent. In a flange connection L2/L5 follow the flange
    /// bars, L3/L6 the diagonals and L4/L7 the post, while L9 is hidden. Any other type shows only
    /// L4, L7 and L9. If the current item is then missing or hidden, L1 is selected before Setup
    /// applies the changes.
    /// </summary>
    void FitLayouts()
    {
      if (m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.flange)
      {
        if (base.ThisExtension.Layout.GetItem("L2") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L2");
          item.Visible = m_Data.flangeLeft.exist || m_Data.flangeRight.exist;
        }
        if (base.ThisExtension.Layout.GetItem("L5") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L5");
          item.Visible = m_Data.flangeLeft.exist || m_Data.flangeRight.exist;
        }

        if (base.ThisExtension.Layout.GetItem("L3") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L3");
          item.Visible = m_Data.diagonalLeft.exist || m_Data.diagonalRight.exist;
        }
        if (base.ThisExtension.Layout.GetItem("L6") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L6");
          item.Visible = m_Data.diagonalLeft.exist || m_Data.diagonalRight.exist;
        }

        if (base.ThisExtension.Layout.GetItem("L4") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L4");
          item.Visible = m_Data.post.exist;
        }
        if (base.ThisExtension.Layout.GetItem("L7") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L7");
          item.Visible = m_Data.post.exist;
        }
        if (base.ThisExtension.Layout.GetItem("L9") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L9");
          item.Visible = false;
        }
      }
      else
      {
        if (base.ThisExtension.Layout.GetItem("L2") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L2");
          item.Visible = false;
        }
        if (base.ThisExtension.Layout.GetItem("L5") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L5");
          item.Visible = false;
        }

        if (base.ThisExtension.Layout.GetItem("L3") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L3");
          item.Visible = false;
        }
        if (base.ThisExtension.Layout.GetItem("L6") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L6");
          item.Visible = false;
        }

        if (base.ThisExtension.Layout.GetItem("L4") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L4");
          item.Visible = true;
        }
        if (base.ThisExtension.Layout.GetItem("L7") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L7");
          item.Visible = true;
        }
        if (base.ThisExtension.Layout.GetItem("L9") != null)
        {
          REXLayoutItem item = base.ThisExtension.Layout.GetItem("L9");
          item.Visible = true;
        }
      }
      REXLayoutItem layout = base.ThisExtension.Layout.Current;
      if (null == layout || false == layout.Visible)
      {
        base.ThisExtension.Layout.SelectLayout("L1");
      }
      base.ThisExtension.Layout.Setup();
    }
    #endregion

    #region "Columns - sections & fixTypes"

    /// <summary>
    /// Handling "Continuous12lineCheckBox" Event
    /// </summary>
    private void Continuous12lineCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      // Has no onSetDialogFlag test, so it also runs when SetProperControls_Flange or SetDialog
      // sets the box. Turning the line on makes both flanges exist and gives bar 2 bar 1's fix
      // type, the one GetBmpGeometry uses to pick the combined image. Turning it off only clears
      // the flag.
      CheckBox checkBox = ((CheckBox)sender);
      m_Data.gussetFlange.isContinuous12line = checkBox.Checked;
      if (checkBox.Checked)
      {
        m_Data.flangeRight.exist = true;
        m_Data.flangeLeft.exist = true;
        m_Data.flangeRight.fixType = m_Data.flangeLeft.fixType;
      }

      SetProperControls_Flange();
      SetProperPicture();
    }
    /// <summary>
    /// Refuses to uncheck bar 1 when it is the only bar left. Re-checking the box raises this
    /// handler again, and the outer run then continues with Checked true. Removing bar 1 also ends
    /// the continuous line in Data. FitLayouts runs only when the flange items must be hidden (no
    /// flange bar left) or shown (L2 still hidden).
    /// </summary>
    private void Bar1CheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if (onSetDialogFlag == true)
        return;

      CheckBox checkBox = ((CheckBox)sender);
      if (!m_Data.flangeRight.exist && !m_Data.diagonalLeft.exist
        && !m_Data.post.exist && !m_Data.diagonalRight.exist && !checkBox.Checked)
      {
        // Do not uncheck the last checked bar
        checkBox.Checked = true;
      }

      m_Data.flangeLeft.exist = checkBox.Checked;
      if (m_Data.flangeLeft.exist == false)
      {
        m_Data.gussetFlange.isContinuous12line = false;
      }

      SetProperControls_Flange();
      SetProperPicture();

      if (m_Data.flangeLeft.exist == false && m_Data.flangeRight.exist == false)
      {
        FitLayouts();
        return;
      }

      if (!(base.ThisExtension.Layout.GetItem("L2").Visible))
      {
        FitLayouts();
      }
    }
    /// <summary>
    /// Same last-bar rule as bar 1. Removing bar 2 unchecks Continuous12lineCheckBox, whose handler
    /// clears isContinuous12line in Data and redraws before this method continues.
    /// </summary>
    private void Bar2CheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if (onSetDialogFlag == true)
        return;

      CheckBox checkBox = ((CheckBox)sender);
      if (!m_Data.flangeLeft.exist && !m_Data.diagonalLeft.exist
        && !m_Data.post.exist && !m_Data.diagonalRight.exist && !checkBox.Checked)
      {
        // Do not uncheck the last checked bar
        checkBox.Checked = true;
      }

      m_Data.flangeRight.exist = checkBox.Checked;
      if (Continuous12lineCheckBox.Checked && !checkBox.Checked)
      {
        Continuous12lineCheckBox.Checked = false;
      }

      SetProperControls_Flange();
      SetProperPicture();

      if (m_Data.flangeLeft.exist == false && m_Data.flangeRight.exist == false)
      {
        FitLayouts();
        return;
      }

      if (!(base.ThisExtension.Layout.GetItem("L2").Visible))
      {
        FitLayouts();
      }
    }
    /// <summary>
    /// Handling "Bar3CheckBox-CheckebChanged" Event
    /// </summary>
    private void Bar3CheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if (onSetDialogFlag == true)
        return;

      // Both diagonals share L3/L6, so the layout is refit only when neither diagonal is left or
      // when L3 is still hidden.
      CheckBox checkBox = ((CheckBox)sender);
      if (!m_Data.flangeLeft.exist && !m_Data.flangeRight.exist
        && !m_Data.post.exist && !m_Data.diagonalRight.exist && !checkBox.Checked)
      {
        // Do not uncheck the last checked bar
        checkBox.Checked = true;
      }

      m_Data.diagonalLeft.exist = checkBox.Checked;
      SetProperControls_Flange();
      SetProperPicture();

      if (m_Data.diagonalLeft.exist == false && m_Data.diagonalRight.exist == false)
      {
        FitLayouts();
        return;
      }

      if (!(base.ThisExtension.Layout.GetItem("L3").Visible))
      {
        FitLayouts();
      }
    }
    /// <summary>
    /// Handling "Bar4CheckBox-CheckebChanged" Event
    /// </summary>
    private void Bar4CheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      CheckBox checkBox = ((CheckBox)sender);
      if (!m_Data.flangeLeft.exist && !m_Data.flangeRight.exist
        && !m_Data.diagonalLeft.exist && !m_Data.diagonalRight.exist && !checkBox.Checked)
      {
        // Do not uncheck the last checked bar
        checkBox.Checked = true;
      }

      // Unlike the other bar handlers, this one stores post.exist and applies the last-bar rule
      // before the flag test, so changes made during SetDialog also reach Data.
      m_Data.post.exist = checkBox.Checked;
      if (onSetDialogFlag == true)
        return;

      SetProperControls_Flange();
      SetProperPicture();

      // L4/L7 depend on the post alone.
      if (m_Data.post.exist == false)
      {
        FitLayouts();
        return;
      }
      if (!(base.ThisExtension.Layout.GetItem("L4").Visible))
      {
        FitLayouts();
      }
    }
    /// <summary>
    /// Handling "Bar5CheckBox-CheckedChanged" Event
    /// </summary>
    private void Bar5CheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if (onSetDialogFlag == true)
        return;

      CheckBox checkBox = ((CheckBox)sender);
      if (!m_Data.flangeLeft.exist && !m_Data.flangeRight.exist
        && !m_Data.diagonalLeft.exist && !m_Data.post.exist && !checkBox.Checked)
      {
        // Do not uncheck the last checked bar
        checkBox.Checked = true;
      }

      m_Data.diagonalRight.exist = checkBox.Checked;
      SetProperControls_Flange();
      SetProperPicture();

      // Same diagonal test as bar 3, since both diagonals share L3/L6.
      if (m_Data.diagonalLeft.exist == false && m_Data.diagonalRight.exist == false)
      {
        FitLayouts();
        return;
      }

      if (!(base.ThisExtension.Layout.GetItem("L3").Visible))
      {
        FitLayouts();
      }
    }
    /// <summary>
    /// Only RadioButton1 of each pair has a handler. Because the pair shares a panel, choosing
    /// RadioButton2 unchecks RadioButton1 and raises this handler with Checked false, which maps to
    /// welded. Under a continuous line, bar 2 copies bar 1's type.
    /// </summary>
    private void Bar1RadioButton1_CheckedChanged(object sender, System.EventArgs e)
    {
      if (onSetDialogFlag == true) return;

      RadioButton radioButton = ((RadioButton)sender);
      m_Data.flangeLeft.fixType = radioButton.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      if (m_Data.gussetFlange.isContinuous12line)
      {
        m_Data.flangeRight.fixType = m_Data.flangeLeft.fixType;
      }

      SetProperControls_Flange();
      SetProperPicture();
    }
    /// <summary>
    /// Under a continuous line bar 2 also drives bar 1, keeping both flange types equal whichever
    /// button changed.
    /// </summary>
    private void Bar2RadioButton1_CheckedChanged(object sender, System.EventArgs e)
    {
      if (onSetDialogFlag == true) return;

      RadioButton radioButton = ((RadioButton)sender);
      m_Data.flangeRight.fixType = radioButton.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      if (m_Data.gussetFlange.isContinuous12line)
      {
        m_Data.flangeLeft.fixType = radioButton.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      }
      SetProperControls_Flange();
      SetProperPicture();
    }
    /// <summary>
    /// Handling "Bar3RadioButton1-CheckedChanged" Event
    /// </summary>
    private void Bar3RadioButton1_CheckedChanged(object sender, System.EventArgs e)
    {
      if (onSetDialogFlag == true) return;

      RadioButton radioButton = ((RadioButton)sender);
      m_Data.diagonalLeft.fixType = radioButton.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      SetProperControls_Flange();
      SetProperPicture();
    }
    /// <summary>
    /// Handling "Bar4RadioButton1-CheckedChanged" Event
    /// </summary>
    private void Bar4RadioButton1_CheckedChanged(object sender, System.EventArgs e)
    {
      if (onSetDialogFlag == true) return;

      RadioButton radioButton = ((RadioButton)sender);
      m_Data.post.fixType = radioButton.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      // The post exists in both connection types, so the refresh matches the current one.
      if (m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.flange)
        SetProperControls_Flange();
      else
        SetProperControls_Simple();
      SetProperPicture();
    }
    /// <summary>
    /// Handling "Bar5RadioButton1-CheckedChanged" Event
    /// </summary>
    private void Bar5RadioButton1_CheckedChanged(object sender, System.EventArgs e)
    {
      if (onSetDialogFlag == true) return;

      RadioButton radioButton = ((RadioButton)sender);
      m_Data.diagonalRight.fixType = radioButton.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
      SetProperControls_Flange();
      SetProperPicture();
    }
    #endregion

    #region Picture Box
    /// <summary>
    /// Replaces the preview with a freshly composed bitmap, disposing the old image first. Does
    /// nothing while m_Data is null.
    /// </summary>
    public void SetProperPicture()
    {
      if (m_Data != null)
      {
        // The previous preview is released as the new one replaces it.
        pictureBox.Image?.Dispose();
        pictureBox.Image = GetBmpGeometry();
      }
    }
    /// <summary>
    /// Composes the preview by drawing full-size layers at 0,0 onto the background bitmap, each
    /// bar's layer chosen by its fix type and followed by its number overlay. In a flange
    /// connection, a continuous line draws one combined bar 1-2 layer without numbers in place of
    /// bars 1 and 2; the diagonals follow. The post is drawn in every connection type. Example:
    /// flange, only bar 1 bolted and bar 3 welded gives background, bar1_Bolted, number 1,
    /// bar3_Welded, number 3.
    /// </summary>
    private Image GetBmpGeometry()
    {
      Bitmap bar3Image = null, bar4Image = null, bar5Image = null, bar1Image = null, bar12Image = null, bar2Image = null;

      Bitmap bmpBack = (m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.flange ? Properties.Resources.BMP_Plate_Background : Properties.Resources.BMP_Plate_Background);
      Graphics gr = Graphics.FromImage(bmpBack);

      bar3Image = ((m_Data.diagonalLeft.fixType == Data.FixTypeParams.bolted) ? Properties.Resources.BMP_Geom_bar3_Bolted : Properties.Resources.BMP_Geom_bar3_Welded);
      bar4Image = ((m_Data.post.fixType == Data.FixTypeParams.bolted) ? Properties.Resources.BMP_Geom_bar4_Bolted : Properties.Resources.BMP_Geom_bar4_Welded);
      bar5Image = ((m_Data.diagonalRight.fixType == Data.FixTypeParams.bolted) ? Properties.Resources.BMP_Geom_bar5_Bolted : Properties.Resources.BMP_Geom_bar5_Welded);

      bar1Image = ((m_Data.flangeLeft.fixType == Data.FixTypeParams.bolted) ? Properties.Resources.BMP_Geom_bar1_Bolted : Properties.Resources.BMP_Geom_bar1_Welded);
      bar2Image = ((m_Data.flangeRight.fixType == Data.FixTypeParams.bolted) ? Properties.Resources.BMP_Geom_bar2_Bolted : Properties.Resources.BMP_Geom_bar2_Welded);

      bar12Image = ((m_Data.flangeLeft.fixType == Data.FixTypeParams.bolted) ? Properties.Resources.BMP_Geom_bar12_Bolted : Properties.Resources.BMP_Geom_bar12_Welded);

      if (m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.flange)
      {
        if (m_Data.gussetFlange.isContinuous12line)
        {
          gr.DrawImage(bar12Image, 0, 0);
        }
        else
        {
          if (m_Data.flangeLeft.exist)
          {
            gr.DrawImage(bar1Image, 0, 0);
            using (Bitmap number = Properties.Resources.BMP_bar1_Number) gr.DrawImage(number, 0, 0);
          }
          if (m_Data.flangeRight.exist)
          {
            gr.DrawImage(bar2Image, 0, 0);
            using (Bitmap number = Properties.Resources.BMP_bar2_Number) gr.DrawImage(number, 0, 0);
          }
        }
        if (m_Data.diagonalLeft.exist)
        {
          gr.DrawImage(bar3Image, 0, 0);
          using (Bitmap number = Properties.Resources.BMP_bar3_Number) gr.DrawImage(number, 0, 0);
        }
        if (m_Data.diagonalRight.exist)
        {
          gr.DrawImage(bar5Image, 0, 0);
          using (Bitmap number = Properties.Resources.BMP_bar5_Number) gr.DrawImage(number, 0, 0);
        }
      }

      if (m_Data.post.exist)
      {
        gr.DrawImage(bar4Image, 0, 0);
        using (Bitmap number = Properties.Resources.BMP_bar4_Number) gr.DrawImage(number, 0, 0);
      }
      // Only the preview itself outlives this call.
      gr.Dispose();
      // All six layer bitmaps were loaded above whether drawn or not, so each is released; only
      // the background is returned, for the picture box to hold.
      foreach (Bitmap member in new[] { bar1Image, bar2Image, bar3Image, bar4Image, bar5Image, bar12Image })
        member.Dispose();
      return bmpBack;
    }
    #endregion

    /// <summary>
    /// Turns the shared shear-portion setting on or off and enables the threaded/unthreaded choice
    /// to match. This handler has no flag test.
    /// </summary>
    private void ShearPlaneCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (sender is CheckBox sourceCheckBox)
      {
        m_Data.globalParams.isAllShearPortion = sourceCheckBox.Checked;
        this.SherPlaneGroupBox.Enabled = sourceCheckBox.Checked;
      }
    }

    /// <summary>
    /// Stores the choice in Data at once; SetData does not copy these buttons.
    /// </summary>
    private void UnthreadedRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      m_Data.globalParams.allShearPortion = Data.ShearPortionType.unthreaded;
    }

    private void ThreadedRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      m_Data.globalParams.allShearPortion = Data.ShearPortionType.threaded;
    }

    #region Component Designer generated code

    /// <summary>
    /// Disposes the designer components container before the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls from the resource file and wires CheckedChanged for each bar check box,
    /// RadioButton1 of each bar, the continuous-line and shear-plane boxes and both shear-portion
    /// buttons. The RadioButton2 controls get no handler, because RadioButton1 of the same pair
    /// reports every change.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlGeom));
      this.pictureBox = new REX.Controls.Forms.REXPictureBox();
      this.Bar1CheckBox = new System.Windows.Forms.CheckBox();
      this.Bar1RadioButton2 = new System.Windows.Forms.RadioButton();
      this.Bar1RadioButton1 = new System.Windows.Forms.RadioButton();
      this.Bar2CheckBox = new System.Windows.Forms.CheckBox();
      this.Bar2RadioButton2 = new System.Windows.Forms.RadioButton();
      this.Bar2RadioButton1 = new System.Windows.Forms.RadioButton();
      this.Bar3CheckBox = new System.Windows.Forms.CheckBox();
      this.Bar3RadioButton2 = new System.Windows.Forms.RadioButton();
      this.Bar3RadioButton1 = new System.Windows.Forms.RadioButton();
      this.Bar4GroupBox = new System.Windows.Forms.GroupBox();
      this.Bar4CheckBox = new System.Windows.Forms.CheckBox();
      this.Bar4RadioButton2 = new System.Windows.Forms.RadioButton();
      this.Bar4RadioButton1 = new System.Windows.Forms.RadioButton();
      this.Bar5CheckBox = new System.Windows.Forms.CheckBox();
      this.Bar5RadioButton2 = new System.Windows.Forms.RadioButton();
      this.Bar5RadioButton1 = new System.Windows.Forms.RadioButton();
      this.Continuous12lineCheckBox = new System.Windows.Forms.CheckBox();
      this.Bars12GroupBox = new System.Windows.Forms.GroupBox();
      this.Bar2Panel = new System.Windows.Forms.Panel();
      this.Bar1Panel = new System.Windows.Forms.Panel();
      this.Bars35GroupBox = new System.Windows.Forms.GroupBox();
      this.Bar5Panel = new System.Windows.Forms.Panel();
      this.Bar3Panel = new System.Windows.Forms.Panel();
      this.jointNoNamePanel = new System.Windows.Forms.Panel();
      this.ShearPlaneCheckBox = new System.Windows.Forms.CheckBox();
      this.SherPlaneGroupBox = new System.Windows.Forms.GroupBox();
      this.UnthreadedRadioButton = new System.Windows.Forms.RadioButton();
      this.ThreadedRadioButton = new System.Windows.Forms.RadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.Bar4GroupBox.SuspendLayout();
      this.Bars12GroupBox.SuspendLayout();
      this.Bar2Panel.SuspendLayout();
      this.Bar1Panel.SuspendLayout();
      this.Bars35GroupBox.SuspendLayout();
      this.Bar5Panel.SuspendLayout();
      this.Bar3Panel.SuspendLayout();
      this.SherPlaneGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox
      // 
      this.pictureBox.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // Bar1CheckBox
      // 
      resources.ApplyResources(this.Bar1CheckBox, "Bar1CheckBox");
      this.Bar1CheckBox.Name = "Bar1CheckBox";
      this.Bar1CheckBox.UseVisualStyleBackColor = true;
      this.Bar1CheckBox.CheckedChanged += new System.EventHandler(this.Bar1CheckBox_CheckedChanged);
      // 
      // Bar1RadioButton2
      // 
      resources.ApplyResources(this.Bar1RadioButton2, "Bar1RadioButton2");
      this.Bar1RadioButton2.Name = "Bar1RadioButton2";
      this.Bar1RadioButton2.TabStop = true;
      this.Bar1RadioButton2.UseVisualStyleBackColor = true;
      // 
      // Bar1RadioButton1
      // 
      resources.ApplyResources(this.Bar1RadioButton1, "Bar1RadioButton1");
      this.Bar1RadioButton1.Name = "Bar1RadioButton1";
      this.Bar1RadioButton1.TabStop = true;
      this.Bar1RadioButton1.UseVisualStyleBackColor = true;
      this.Bar1RadioButton1.CheckedChanged += new System.EventHandler(this.Bar1RadioButton1_CheckedChanged);
      // 
      // Bar2CheckBox
      // 
      resources.ApplyResources(this.Bar2CheckBox, "Bar2CheckBox");
      this.Bar2CheckBox.Name = "Bar2CheckBox";
      this.Bar2CheckBox.UseVisualStyleBackColor = true;
      this.Bar2CheckBox.CheckedChanged += new System.EventHandler(this.Bar2CheckBox_CheckedChanged);
      // 
      // Bar2RadioButton2
      // 
      resources.ApplyResources(this.Bar2RadioButton2, "Bar2RadioButton2");
      this.Bar2RadioButton2.Name = "Bar2RadioButton2";
      this.Bar2RadioButton2.TabStop = true;
      this.Bar2RadioButton2.UseVisualStyleBackColor = true;
      // 
      // Bar2RadioButton1
      // 
      resources.ApplyResources(this.Bar2RadioButton1, "Bar2RadioButton1");
      this.Bar2RadioButton1.Name = "Bar2RadioButton1";
      this.Bar2RadioButton1.TabStop = true;
      this.Bar2RadioButton1.UseVisualStyleBackColor = true;
      this.Bar2RadioButton1.CheckedChanged += new System.EventHandler(this.Bar2RadioButton1_CheckedChanged);
      // 
      // Bar3CheckBox
      // 
      resources.ApplyResources(this.Bar3CheckBox, "Bar3CheckBox");
      this.Bar3CheckBox.Name = "Bar3CheckBox";
      this.Bar3CheckBox.UseVisualStyleBackColor = true;
      this.Bar3CheckBox.CheckedChanged += new System.EventHandler(this.Bar3CheckBox_CheckedChanged);
      // 
      // Bar3RadioButton2
      // 
      resources.ApplyResources(this.Bar3RadioButton2, "Bar3RadioButton2");
      this.Bar3RadioButton2.Name = "Bar3RadioButton2";
      this.Bar3RadioButton2.TabStop = true;
      this.Bar3RadioButton2.UseVisualStyleBackColor = true;
      // 
      // Bar3RadioButton1
      // 
      resources.ApplyResources(this.Bar3RadioButton1, "Bar3RadioButton1");
      this.Bar3RadioButton1.Name = "Bar3RadioButton1";
      this.Bar3RadioButton1.TabStop = true;
      this.Bar3RadioButton1.UseVisualStyleBackColor = true;
      this.Bar3RadioButton1.CheckedChanged += new System.EventHandler(this.Bar3RadioButton1_CheckedChanged);
      // 
      // Bar4GroupBox
      // 
      this.Bar4GroupBox.Controls.Add(this.Bar4CheckBox);
      this.Bar4GroupBox.Controls.Add(this.Bar4RadioButton2);
      this.Bar4GroupBox.Controls.Add(this.Bar4RadioButton1);
      resources.ApplyResources(this.Bar4GroupBox, "Bar4GroupBox");
      this.Bar4GroupBox.Name = "Bar4GroupBox";
      this.Bar4GroupBox.TabStop = false;
      // 
      // Bar4CheckBox
      // 
      resources.ApplyResources(this.Bar4CheckBox, "Bar4CheckBox");
      this.Bar4CheckBox.Name = "Bar4CheckBox";
      this.Bar4CheckBox.UseVisualStyleBackColor = true;
      this.Bar4CheckBox.CheckedChanged += new System.EventHandler(this.Bar4CheckBox_CheckedChanged);
      // 
      // Bar4RadioButton2
      // 
      resources.ApplyResources(this.Bar4RadioButton2, "Bar4RadioButton2");
      this.Bar4RadioButton2.Name = "Bar4RadioButton2";
      this.Bar4RadioButton2.TabStop = true;
      this.Bar4RadioButton2.UseVisualStyleBackColor = true;
      // 
      // Bar4RadioButton1
      // 
      resources.ApplyResources(this.Bar4RadioButton1, "Bar4RadioButton1");
      this.Bar4RadioButton1.Name = "Bar4RadioButton1";
      this.Bar4RadioButton1.TabStop = true;
      this.Bar4RadioButton1.UseVisualStyleBackColor = true;
      this.Bar4RadioButton1.CheckedChanged += new System.EventHandler(this.Bar4RadioButton1_CheckedChanged);
      // 
      // Bar5CheckBox
      // 
      resources.ApplyResources(this.Bar5CheckBox, "Bar5CheckBox");
      this.Bar5CheckBox.Name = "Bar5CheckBox";
      this.Bar5CheckBox.UseVisualStyleBackColor = true;
      this.Bar5CheckBox.CheckedChanged += new System.EventHandler(this.Bar5CheckBox_CheckedChanged);
      // 
      // Bar5RadioButton2
      // 
      resources.ApplyResources(this.Bar5RadioButton2, "Bar5RadioButton2");
      this.Bar5RadioButton2.Name = "Bar5RadioButton2";
      this.Bar5RadioButton2.TabStop = true;
      this.Bar5RadioButton2.UseVisualStyleBackColor = true;
      // 
      // Bar5RadioButton1
      // 
      resources.ApplyResources(this.Bar5RadioButton1, "Bar5RadioButton1");
      this.Bar5RadioButton1.Name = "Bar5RadioButton1";
      this.Bar5RadioButton1.TabStop = true;
      this.Bar5RadioButton1.UseVisualStyleBackColor = true;
      this.Bar5RadioButton1.CheckedChanged += new System.EventHandler(this.Bar5RadioButton1_CheckedChanged);
      // 
      // Continuous12lineCheckBox
      // 
      resources.ApplyResources(this.Continuous12lineCheckBox, "Continuous12lineCheckBox");
      this.Continuous12lineCheckBox.Name = "Continuous12lineCheckBox";
      this.Continuous12lineCheckBox.UseVisualStyleBackColor = true;
      this.Continuous12lineCheckBox.CheckedChanged += new System.EventHandler(this.Continuous12lineCheckBox_CheckedChanged);
      // 
      // Bars12GroupBox
      // 
      this.Bars12GroupBox.Controls.Add(this.Continuous12lineCheckBox);
      this.Bars12GroupBox.Controls.Add(this.Bar2Panel);
      this.Bars12GroupBox.Controls.Add(this.Bar1Panel);
      resources.ApplyResources(this.Bars12GroupBox, "Bars12GroupBox");
      this.Bars12GroupBox.Name = "Bars12GroupBox";
      this.Bars12GroupBox.TabStop = false;
      // 
      // Bar2Panel
      // 
      this.Bar2Panel.Controls.Add(this.Bar2CheckBox);
      this.Bar2Panel.Controls.Add(this.Bar2RadioButton2);
      this.Bar2Panel.Controls.Add(this.Bar2RadioButton1);
      resources.ApplyResources(this.Bar2Panel, "Bar2Panel");
      this.Bar2Panel.Name = "Bar2Panel";
      // 
      // Bar1Panel
      // 
      this.Bar1Panel.Controls.Add(this.Bar1CheckBox);
      this.Bar1Panel.Controls.Add(this.Bar1RadioButton2);
      this.Bar1Panel.Controls.Add(this.Bar1RadioButton1);
      resources.ApplyResources(this.Bar1Panel, "Bar1Panel");
      this.Bar1Panel.Name = "Bar1Panel";
      // 
      // Bars35GroupBox
      // 
      this.Bars35GroupBox.Controls.Add(this.Bar5Panel);
      this.Bars35GroupBox.Controls.Add(this.Bar3Panel);
      resources.ApplyResources(this.Bars35GroupBox, "Bars35GroupBox");
      this.Bars35GroupBox.Name = "Bars35GroupBox";
      this.Bars35GroupBox.TabStop = false;
      // 
      // Bar5Panel
      // 
      this.Bar5Panel.Controls.Add(this.Bar5CheckBox);
      this.Bar5Panel.Controls.Add(this.Bar5RadioButton1);
      this.Bar5Panel.Controls.Add(this.Bar5RadioButton2);
      resources.ApplyResources(this.Bar5Panel, "Bar5Panel");
      this.Bar5Panel.Name = "Bar5Panel";
      // 
      // Bar3Panel
      // 
      this.Bar3Panel.Controls.Add(this.Bar3CheckBox);
      this.Bar3Panel.Controls.Add(this.Bar3RadioButton2);
      this.Bar3Panel.Controls.Add(this.Bar3RadioButton1);
      resources.ApplyResources(this.Bar3Panel, "Bar3Panel");
      this.Bar3Panel.Name = "Bar3Panel";
      // 
      // jointNoNamePanel
      // 
      resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
      this.jointNoNamePanel.Name = "jointNoNamePanel";
      // 
      // ShearPlaneCheckBox
      // 
      resources.ApplyResources(this.ShearPlaneCheckBox, "ShearPlaneCheckBox");
      this.ShearPlaneCheckBox.Name = "ShearPlaneCheckBox";
      this.ShearPlaneCheckBox.UseVisualStyleBackColor = true;
      this.ShearPlaneCheckBox.CheckedChanged += new System.EventHandler(this.ShearPlaneCheckBox_CheckedChanged);
      // 
      // SherPlaneGroupBox
      // 
      this.SherPlaneGroupBox.Controls.Add(this.UnthreadedRadioButton);
      this.SherPlaneGroupBox.Controls.Add(this.ThreadedRadioButton);
      resources.ApplyResources(this.SherPlaneGroupBox, "SherPlaneGroupBox");
      this.SherPlaneGroupBox.Name = "SherPlaneGroupBox";
      this.SherPlaneGroupBox.TabStop = false;
      // 
      // UnthreadedRadioButton
      // 
      resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
      this.UnthreadedRadioButton.Name = "UnthreadedRadioButton";
      this.UnthreadedRadioButton.TabStop = true;
      this.UnthreadedRadioButton.UseVisualStyleBackColor = true;
      this.UnthreadedRadioButton.CheckedChanged += new System.EventHandler(this.UnthreadedRadioButton_CheckedChanged);
      // 
      // ThreadedRadioButton
      // 
      resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
      this.ThreadedRadioButton.Name = "ThreadedRadioButton";
      this.ThreadedRadioButton.TabStop = true;
      this.ThreadedRadioButton.UseVisualStyleBackColor = true;
      this.ThreadedRadioButton.CheckedChanged += new System.EventHandler(this.ThreadedRadioButton_CheckedChanged);
      // 
      // UsrCtrlGeom
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ShearPlaneCheckBox);
      this.Controls.Add(this.SherPlaneGroupBox);
      this.Controls.Add(this.jointNoNamePanel);
      this.Controls.Add(this.pictureBox);
      this.Controls.Add(this.Bars35GroupBox);
      this.Controls.Add(this.Bar4GroupBox);
      this.Controls.Add(this.Bars12GroupBox);
      this.Name = "UsrCtrlGeom";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.Bar4GroupBox.ResumeLayout(false);
      this.Bar4GroupBox.PerformLayout();
      this.Bars12GroupBox.ResumeLayout(false);
      this.Bars12GroupBox.PerformLayout();
      this.Bar2Panel.ResumeLayout(false);
      this.Bar2Panel.PerformLayout();
      this.Bar1Panel.ResumeLayout(false);
      this.Bar1Panel.PerformLayout();
      this.Bars35GroupBox.ResumeLayout(false);
      this.Bar5Panel.ResumeLayout(false);
      this.Bar5Panel.PerformLayout();
      this.Bar3Panel.ResumeLayout(false);
      this.Bar3Panel.PerformLayout();
      this.SherPlaneGroupBox.ResumeLayout(false);
      this.SherPlaneGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
