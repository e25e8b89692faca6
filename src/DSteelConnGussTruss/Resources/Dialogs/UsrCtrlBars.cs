/*
 * A WinForms user control that edits one pair of truss bars (flanges, diagonals or the post) with
 * a left and a right UsrCtrlBarNew editor that share one picture box. SetProperties binds each
 * editor to its bar parameters and figure number. SetLayout titles the group boxes, SetDialog
 * loads the Robot joint profiles into the editors, and SetData pushes the edits on to the editors.
 * SetProperties must run first, because every other method reads the m_Data, m_DiagSections and
 * m_bMgr it stores. The VisibleChanged handler reapplies the enable and visibility rules each time
 * the control is shown or hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RobotOM;
using REX.Common;
using REX.DSteelConnGuss;
using REX.DSteelConnGussComponents;
using REX.DSteelConnGussTruss.Properties;


namespace REX.DSteelConnGussTruss.Resources.Dialogs
{
  public class UsrCtrlBars : REXExtensionControl
  {
    private Data m_Data;
    private REXDFM dfm;
    private DiagSections m_DiagSections;
    private IContainer components;
    private REX.Controls.Forms.REXPictureBox pictureBox;
    private Label PositionLabel;
    private Label OffsetLabel;
    private Label AngleLabel;
    private Label RadiusLabel;
    private Label WebThickLabel;
    private Label FlangeThickLabel;
    private Label WidthLabel;
    private Label HeightLabel;
    private Label MaterialLabel;
    private Label ProfileLabel;
    private Label NumberLabel;
    private GroupBox rightGroupBox;
    private GroupBox leftGroupBox;
    private BarsBitmapManager m_bMgr;
    /// <summary>
    /// True only while SetDialog runs, so that UsrCtrlBars_VisibleChanged returns early instead of
    /// refitting controls and redrawing in the middle of the update.
    /// </summary>
    private bool onSetDialogFlag = false;
    public UsrCtrlBarNew usrCtrlBarRight;
    public UsrCtrlBarNew usrCtrlBarLeft;
    public UsrCtrlBars()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    public void SetProperties(REXExtension Ext, BarsBitmapManager bMgr, string[] combos, DiagSections diagSections)
    {
      m_Data = ((Extension)Ext).Data;
      ThisExtension = Ext;
      m_DiagSections = diagSections;
      m_bMgr = bMgr;

      Data.DiagParams dgLeft;
      Data.DiagParams dgRight;

      int figIndexLeft;
      int figIndexRight;
      // The figure numbers are 1 and 2 for flanges and 3 and 5 for diagonals. Any other section,
      // including post, binds both editors to the same post bar with figure 4.
      switch (diagSections)
      {
        case DiagSections.flange:
          dgLeft = m_Data.flangeLeft.bar;
          dgRight = m_Data.flangeRight.bar;
          figIndexLeft = 1;
          figIndexRight = 2;
          break;
        case DiagSections.diag:
          dgLeft = m_Data.diagonalLeft.bar;
          dgRight = m_Data.diagonalRight.bar;
          figIndexLeft = 3;
          figIndexRight = 5;
          break;
        default:
          dgLeft = m_Data.post.bar;
          dgRight = m_Data.post.bar;
          figIndexLeft = 4;
          figIndexRight = 4;
          break;
      }

      usrCtrlBarLeft.SetProperties(Ext, dgLeft, m_Data, combos, bMgr.ManageBitmaps, 
                    this.pictureBox, Properties.Resources.ResourceManager, figIndexLeft);
      usrCtrlBarRight.SetProperties(Ext, dgRight, m_Data, combos, bMgr.ManageBitmaps, 
                    this.pictureBox, Properties.Resources.ResourceManager, figIndexRight);
      // The number label is visible only when globalParams.isFromStructure is set.
      NumberLabel.Visible = m_Data.globalParams.isFromStructure;
    }

    public void SetLayout()
    {
      usrCtrlBarLeft.SetLayout();
      usrCtrlBarRight.SetLayout();
      rightGroupBox.Text = Resources.Strings.Texts.Bar;
      leftGroupBox.Text = Resources.Strings.Texts.Bar;

      // The suffixes repeat the figure numbers from SetProperties. The default case leaves the
      // right title as the bare text, and FitProperControls hides that box for post.
      switch (m_DiagSections)
      {
        case DiagSections.flange:
          leftGroupBox.Text += " " + 1;
          rightGroupBox.Text += " " + 2;
          break;
        case DiagSections.diag:
          leftGroupBox.Text += " " + 3;
          rightGroupBox.Text += " " + 5;
          break;
        default:
          leftGroupBox.Text += " " + 4;
          break;
      }
    }

    public void SetDialog()
    {
      onSetDialogFlag = true;
      Extension extension = (Extension)ThisExtension;

      RJointProfile profL;
      RJointProfile profR;

      // In a simple connection both editors get the single Diagonale profile. FitProperControls is
      // not called in this branch, so visibility stays as the last VisibleChanged call left it.
      if (m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.simple)
      {
        profL = extension.RobotFactory.JointGussetSimple.Diagonale.Profile;
        profR = extension.RobotFactory.JointGussetSimple.Diagonale.Profile;
      }
      else
      {
        switch (m_DiagSections)
        {
          case DiagSections.flange:
            profL = extension.RobotFactory.JointGusset.FlangeLeft.Profile;
            profR = extension.RobotFactory.JointGusset.FlangeRight.Profile;
            break;
          case DiagSections.diag:
            profL = extension.RobotFactory.JointGusset.DiagonalLeft.Profile;
            profR = extension.RobotFactory.JointGusset.DiagonalRight.Profile;
            break;
          default:
            profL = extension.RobotFactory.JointGusset.DiagonalUp.Profile;
            profR = extension.RobotFactory.JointGusset.DiagonalUp.Profile;
            break;
        }

        // Putting default first does not change matching. Any value other than flange or diag
        // takes the post branch.
        switch (m_DiagSections)
        {
          default:
            FitProperControls(m_Data.post, m_Data.post, true);
            break;
          case DiagSections.flange:
            // The offset fields are shown only when the flange gusset is not continuous.
            FitProperControls(m_Data.flangeLeft, m_Data.flangeRight, !m_Data.gussetFlange.isContinuous12line);
            break;
          case DiagSections.diag:
            FitProperControls(m_Data.diagonalLeft, m_Data.diagonalRight, true);
            break;
        }
      }

      usrCtrlBarLeft.SetDialog(extension.RobotFactory.JointInfo, profL);
      usrCtrlBarRight.SetDialog(extension.RobotFactory.JointInfo, profR);
      // The picture is redrawn once, after both editors have loaded their profiles.
      m_bMgr.ManageBitmaps(this.pictureBox, false);

      onSetDialogFlag = false;
    }

    public void SetData()
    {
      usrCtrlBarLeft.SetData();
      // For post, both editors hold the same post bar object, so only the left editor is asked to
      // store its values.
      if (m_DiagSections != DiagSections.post)
      {
        usrCtrlBarRight.SetData();
      }
    }

    /// <summary>
    /// Each editor and its profile control are enabled from that bar's exist flag, and fields are
    /// hidden through HideControls. For example, a diagonal pair with a simple connection hides the
    /// right group box. A flange pair with isContinuous12line set also hides the right box and the
    /// offsets.
    /// </summary>
    public void FitProperControls(Data.BarParams barL, Data.BarParams barR, bool showOffset)
    {
      usrCtrlBarLeft.Enabled = barL.exist;
      usrCtrlBarLeft.m_ControlRobotProfile.Enable(barL.exist);

      usrCtrlBarRight.Enabled = barR.exist;
      usrCtrlBarRight.m_ControlRobotProfile.Enable(barR.exist);

      usrCtrlBarLeft.HideControls(barL.exist, showOffset);
      usrCtrlBarRight.HideControls(barR.exist, showOffset);

      if (m_DiagSections == DiagSections.flange)
      {
        rightGroupBox.Visible = !m_Data.gussetFlange.isContinuous12line;
      }
      else
      {
        rightGroupBox.Visible = (m_DiagSections != DiagSections.post && m_Data.globalParams.connectionType != Data.GlobalParams.ConnectionType.simple);
      }
    }

    /// <summary>
    /// Applies the same section-to-bar choice as SetDialog's second switch. It runs on every show
    /// or hide, except during SetDialog.
    /// </summary>
    private void UsrCtrlBars_VisibleChanged(object sender, EventArgs e)
    {
      if (onSetDialogFlag)
        return;

      switch (m_DiagSections)
      {
        default:
          FitProperControls(m_Data.post, m_Data.post, true);
          break;
        case DiagSections.flange:
          FitProperControls(m_Data.flangeLeft, m_Data.flangeRight, !m_Data.gussetFlange.isContinuous12line);
          break;
        case DiagSections.diag:
          FitProperControls(m_Data.diagonalLeft, m_Data.diagonalRight, true);
          break;

      }
      m_bMgr.ManageBitmaps(this.pictureBox, false);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DSteelConnGussTruss.Resources.Dialogs.UsrCtrlBars));
      this.pictureBox = new REX.Controls.Forms.REXPictureBox();
      this.PositionLabel = new System.Windows.Forms.Label();
      this.OffsetLabel = new System.Windows.Forms.Label();
      this.AngleLabel = new System.Windows.Forms.Label();
      this.RadiusLabel = new System.Windows.Forms.Label();
      this.WebThickLabel = new System.Windows.Forms.Label();
      this.FlangeThickLabel = new System.Windows.Forms.Label();
      this.WidthLabel = new System.Windows.Forms.Label();
      this.HeightLabel = new System.Windows.Forms.Label();
      this.MaterialLabel = new System.Windows.Forms.Label();
      this.ProfileLabel = new System.Windows.Forms.Label();
      this.NumberLabel = new System.Windows.Forms.Label();
      this.rightGroupBox = new System.Windows.Forms.GroupBox();
      this.usrCtrlBarRight = new REX.DSteelConnGussComponents.UsrCtrlBarNew();
      this.leftGroupBox = new System.Windows.Forms.GroupBox();
      this.usrCtrlBarLeft = new REX.DSteelConnGussComponents.UsrCtrlBarNew();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.rightGroupBox.SuspendLayout();
      this.leftGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox
      // 
      this.pictureBox.BackColor = System.Drawing.Color.White;
      this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // PositionLabel
      // 
      resources.ApplyResources(this.PositionLabel, "PositionLabel");
      this.PositionLabel.Name = "PositionLabel";
      // 
      // OffsetLabel
      // 
      resources.ApplyResources(this.OffsetLabel, "OffsetLabel");
      this.OffsetLabel.Name = "OffsetLabel";
      // 
      // AngleLabel
      // 
      resources.ApplyResources(this.AngleLabel, "AngleLabel");
      this.AngleLabel.Name = "AngleLabel";
      // 
      // RadiusLabel
      // 
      resources.ApplyResources(this.RadiusLabel, "RadiusLabel");
      this.RadiusLabel.Name = "RadiusLabel";
      // 
      // WebThickLabel
      // 
      resources.ApplyResources(this.WebThickLabel, "WebThickLabel");
      this.WebThickLabel.Name = "WebThickLabel";
      // 
      // FlangeThickLabel
      // 
      resources.ApplyResources(this.FlangeThickLabel, "FlangeThickLabel");
      this.FlangeThickLabel.Name = "FlangeThickLabel";
      // 
      // WidthLabel
      // 
      resources.ApplyResources(this.WidthLabel, "WidthLabel");
      this.WidthLabel.Name = "WidthLabel";
      // 
      // HeightLabel
      // 
      resources.ApplyResources(this.HeightLabel, "HeightLabel");
      this.HeightLabel.Name = "HeightLabel";
      // 
      // MaterialLabel
      // 
      resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
      this.MaterialLabel.Name = "MaterialLabel";
      // 
      // ProfileLabel
      // 
      resources.ApplyResources(this.ProfileLabel, "ProfileLabel");
      this.ProfileLabel.Name = "ProfileLabel";
      // 
      // NumberLabel
      // 
      resources.ApplyResources(this.NumberLabel, "NumberLabel");
      this.NumberLabel.Name = "NumberLabel";
      // 
      // rightGroupBox
      // 
      this.rightGroupBox.Controls.Add(this.usrCtrlBarRight);
      resources.ApplyResources(this.rightGroupBox, "rightGroupBox");
      this.rightGroupBox.Name = "rightGroupBox";
      this.rightGroupBox.TabStop = false;
      // 
      // usrCtrlBarRight
      // 
      this.usrCtrlBarRight.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.usrCtrlBarRight, "usrCtrlBarRight");
      this.usrCtrlBarRight.Name = "usrCtrlBarRight";
      this.usrCtrlBarRight.ThisExtension = null;
      // 
      // leftGroupBox
      // 
      this.leftGroupBox.Controls.Add(this.usrCtrlBarLeft);
      resources.ApplyResources(this.leftGroupBox, "leftGroupBox");
      this.leftGroupBox.Name = "leftGroupBox";
      this.leftGroupBox.TabStop = false;
      // 
      // usrCtrlBarLeft
      // 
      this.usrCtrlBarLeft.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.usrCtrlBarLeft, "usrCtrlBarLeft");
      this.usrCtrlBarLeft.Name = "usrCtrlBarLeft";
      this.usrCtrlBarLeft.ThisExtension = null;
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.rightGroupBox);
      this.Controls.Add(this.leftGroupBox);
      this.Controls.Add(this.PositionLabel);
      this.Controls.Add(this.OffsetLabel);
      this.Controls.Add(this.AngleLabel);
      this.Controls.Add(this.RadiusLabel);
      this.Controls.Add(this.WebThickLabel);
      this.Controls.Add(this.FlangeThickLabel);
      this.Controls.Add(this.WidthLabel);
      this.Controls.Add(this.HeightLabel);
      this.Controls.Add(this.MaterialLabel);
      this.Controls.Add(this.ProfileLabel);
      this.Controls.Add(this.NumberLabel);
      this.Controls.Add(this.pictureBox);
      this.Name = "UsrCtrlBars";
      this.VisibleChanged += new System.EventHandler(this.UsrCtrlBars_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.rightGroupBox.ResumeLayout(false);
      this.leftGroupBox.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
