/*
 * A Windows Forms control that edits shear connector settings for one joint section: flange,
 * diagonal or post, as chosen by a DiagSections value. It holds two connector sub-panels, left and
 * right. SetParameters must run first: it stores the extension's Data, the section and the bitmap
 * manager, and hands each panel the connector parameters it edits. SetLayout then sets the group
 * box titles, SetDialog fills the panels and the picture from the data, and SetData writes the
 * panel values back. The right panel is shown or hidden by section, connection type and gusset
 * continuity. The choice is remade when visibility changes, through the extension's control for
 * the current section.
 */
namespace REX.DSteelConnGussTruss.Resources.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using REX.Common;
    using REX.DSteelConnGussComponents;
    using REX.Controls.Forms;
    using REX.DSteelConnGuss;
    using REX.Common.Engine.Controls;

    /// <summary>
    /// Allocation of parameters of shear connectors
    /// </summary>
    public class UsrCtrlChordConnectors : REXExtensionControl
    {
        /// <summary>
        /// Read by every later public method and by the VisibleChanged handler, so it must be set
        /// by SetParameters before any of them run.
        /// </summary>
        private Data m_Data;
        private REXDFM dfm;
        /// <summary>
        /// Picks the section branch in every switch; any value other than flange or diag falls into
        /// the post branch.
        /// </summary>
        private DiagSections m_DiagSections;

        /// <summary>
        /// True only while SetDialog is running.
        /// </summary>
        private bool onSetDialogFlag;

        /// <summary>
        /// Shared bitmap manager that redraws pictureBox; supplied by the caller in SetParameters.
        /// </summary>
        private BarsBitmapManager m_bMgr;

        private System.ComponentModel.IContainer components;
        private REXPictureBox pictureBox;
        private Label label10;
        private Label label9;
        private Label l2Label;
        private Label l1Label;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private UsrCtrlConnectors usrCtrlConnectorsLeft;
        private UsrCtrlConnectors usrCtrlConnectorsRight;
        private Label ShearPlaneLabel;

        public UsrCtrlChordConnectors():base()
        {
            this.InitializeComponent();
        }

        #region Public Methods

        public void SetParameters(REXExtension Ext, BarsBitmapManager bMgr, DiagSections diagSections)
        {
            this.ThisExtension = Ext;
            m_Data = ((Extension)ThisExtension).Data;

            m_DiagSections = diagSections;

            m_bMgr = bMgr;

            Data.ConnectorParams cParLeft, cParRight;

            bool isDiagonal = false;

            // In the post case both panels get the same m_Data.post.connector object, so left and
            // right would edit one shared instance.
            switch (diagSections)
            {
                case DiagSections.flange:
                    cParLeft = m_Data.flangeLeft.connector;
                    cParRight = m_Data.flangeRight.connector;
                    isDiagonal = false;
                    break;

                case DiagSections.diag:
                    cParLeft = m_Data.diagonalLeft.connector;
                    cParRight = m_Data.diagonalRight.connector;
                    isDiagonal = true;
                    break;

                case DiagSections.post:                
                default:
                    cParLeft = m_Data.post.connector;
                    cParRight = m_Data.post.connector;
                    isDiagonal = false;
                    break;
            }

            usrCtrlConnectorsLeft.SetParameters(Ext, cParLeft, m_Data);
            usrCtrlConnectorsRight.SetParameters(Ext, cParRight, m_Data);

            // Example: a flange section with a simple connection hides the right panel; a flange
            // with a non-simple connection and a non-continuous gusset flange shows it. A diagonal
            // always shows it.
            usrCtrlConnectorsRight.Visible = (isDiagonal || ((m_DiagSections != DiagSections.post) && (m_Data.globalParams.connectionType != Data.GlobalParams.ConnectionType.simple) && !m_Data.gussetFlange.isContinuous12line));
        }

        public void SetLayout()
        {
            // Refreshes unit names on this control before each child panel lays itself out.
            REXTools.UpdateUnitName(ThisExtension, this);

            usrCtrlConnectorsLeft.SetLayout();
            usrCtrlConnectorsRight.SetLayout();

            // The base texts are assigned fresh each time before a suffix is appended, so calling
            // SetLayout again gives "Bolts 1" rather than "Bolts 1 1".
            usrCtrlConnectorsLeft.boltsGroupBox.Text = Resources.Strings.Texts.Bolts;
            usrCtrlConnectorsRight.boltsGroupBox.Text = Resources.Strings.Texts.Bolts;
            usrCtrlConnectorsLeft.weldsGroupBox.Text = Resources.Strings.Texts.Welds;
            usrCtrlConnectorsRight.weldsGroupBox.Text = Resources.Strings.Texts.Welds;

            switch (m_DiagSections)
            { 
                case DiagSections.flange:
                    usrCtrlConnectorsLeft.boltsGroupBox.Text  += " 1";
                    usrCtrlConnectorsRight.boltsGroupBox.Text += " 2";
                    usrCtrlConnectorsLeft.weldsGroupBox.Text  += " 1";
                    usrCtrlConnectorsRight.weldsGroupBox.Text += " 2";
                    break;
               
                case DiagSections.diag:
                    usrCtrlConnectorsLeft.boltsGroupBox.Text  += " 3";
                    usrCtrlConnectorsRight.boltsGroupBox.Text += " 5";
                    usrCtrlConnectorsLeft.weldsGroupBox.Text  += " 3";
                    usrCtrlConnectorsRight.weldsGroupBox.Text += " 5";
                    break;
               
                // Only the left panel is numbered here, because the right panel is hidden for post
                // in SetParameters.
                case DiagSections.post:                
                default:
                    usrCtrlConnectorsLeft.boltsGroupBox.Text  += " 4";
                    usrCtrlConnectorsLeft.weldsGroupBox.Text  += " 4";
                    break;
            }
        }

        public void SetDialog()
        {
            // Raised before the child panels are filled and lowered at the end, marking the span
            // in which controls change because of the data rather than the user.
            onSetDialogFlag = true;

            usrCtrlConnectorsLeft.SetDialog();
            usrCtrlConnectorsRight.SetDialog();

            // The l1 and l2 labels show only for the Eurocode variants and PN03200.
            bool euroCode = (m_Data.globalParams.code == Data.JointCodeNumber.EURO2004
                          || m_Data.globalParams.code == Data.JointCodeNumber.EURO2004_POL
                          || m_Data.globalParams.code == Data.JointCodeNumber.EURO2004_FRA
                          || m_Data.globalParams.code == Data.JointCodeNumber.EURO2004_SWE
                          || m_Data.globalParams.code == Data.JointCodeNumber.PN03200);
            l1Label.Visible = euroCode;
            l2Label.Visible = euroCode;

            // The bitmap manager gets a flag that is true only for the CM66 code.
            m_bMgr.ManageBitmaps(this.pictureBox, (m_Data.globalParams.code == Data.JointCodeNumber.CM66));

            // Goes through the extension's control for the section, not this instance, to reset
            // which connector controls are enabled.
            switch (m_DiagSections)
            {
                case DiagSections.flange:
                    ((Extension)ThisExtension).CtrlChordConnectors.SetProperControls(m_Data.flangeLeft, m_Data.flangeRight, false, m_Data.gussetFlange.isContinuous12line);
                    break;

                case DiagSections.diag:
                    ((Extension)ThisExtension).CtrlDiagonalConnectors.SetProperControls(m_Data.diagonalLeft, m_Data.diagonalRight, true, false);
                    break;

                case DiagSections.post:                
                default:
                    ((Extension)ThisExtension).CtrlPostConnectors.SetProperControls(m_Data.post);
                    break;
            }

            onSetDialogFlag = false;
        }

        public void SetData()
        {
            usrCtrlConnectorsLeft.SetData();

            // For post the right panel is skipped, so only the left panel writes back into the
            // post connector that both panels share.
            if (m_DiagSections != DiagSections.post)
                usrCtrlConnectorsRight.SetData();
        }

		/// <summary>
		/// Single-bar form used for the post: the right panel is hidden and the left panel gets
		/// isContinuous as false.
		/// </summary>
		public void SetProperControls(Data.BarParams bar)
        {
            bool barBolted = bar.fixType == Data.FixTypeParams.bolted;

            usrCtrlConnectorsRight.Visible = false;
            usrCtrlConnectorsLeft.SetProperControls(bar.exist, barBolted, false);
        }

		public void SetProperControls(Data.BarParams barL, Data.BarParams barR, bool isDiagonal, bool isContinuous)
        {
            bool barBoltedL = barL.fixType == Data.FixTypeParams.bolted;
            bool barBoltedR = barR.fixType == Data.FixTypeParams.bolted;

            // The same rule as in SetParameters. It reads continuity from m_Data.gussetFlange,
            // while the isContinuous argument goes only to the panels.
            usrCtrlConnectorsRight.Visible = (isDiagonal || ((m_DiagSections != DiagSections.post) && (m_Data.globalParams.connectionType != Data.GlobalParams.ConnectionType.simple) && !m_Data.gussetFlange.isContinuous12line));

            usrCtrlConnectorsLeft.SetProperControls(barL.exist, barBoltedL, isContinuous);
            usrCtrlConnectorsRight.SetProperControls(barR.exist, barBoltedR, isContinuous);
        }

        #endregion

        /// <summary>
        /// Fires on both showing and hiding. It reapplies control states and redraws the bitmap, so
        /// choices made elsewhere while this control was hidden show up when it returns.
        /// </summary>
        private void UsrCtrlChordConnectors_VisibleChanged(object sender, EventArgs e)
        {
            switch (m_DiagSections)
            {
                case DiagSections.flange:
                    ((Extension)ThisExtension).CtrlChordConnectors.SetProperControls(m_Data.flangeLeft, m_Data.flangeRight, false, m_Data.gussetFlange.isContinuous12line);
                    break;

                case DiagSections.diag:
                    ((Extension)ThisExtension).CtrlDiagonalConnectors.SetProperControls(m_Data.diagonalLeft, m_Data.diagonalRight, true, false);
                    break;

                case DiagSections.post:                
                default:
                    ((Extension)ThisExtension).CtrlPostConnectors.SetProperControls(m_Data.post);
                    break;
            }

            m_bMgr.ManageBitmaps(this.pictureBox, (m_Data.globalParams.code == Data.JointCodeNumber.CM66));
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base class
        /// release the child controls.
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
        /// Positions, sizes and texts come from the resource file through ApplyResources. The
        /// VisibleChanged handler is attached before layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlChordConnectors));
            this.pictureBox = new REXPictureBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.l2Label = new Label();
            this.l1Label = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.usrCtrlConnectorsLeft = new UsrCtrlConnectors();
            this.usrCtrlConnectorsRight = new UsrCtrlConnectors();
            this.ShearPlaneLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // l2Label
            // 
            resources.ApplyResources(this.l2Label, "l2Label");
            this.l2Label.Name = "l2Label";
            // 
            // l1Label
            // 
            resources.ApplyResources(this.l1Label, "l1Label");
            this.l1Label.Name = "l1Label";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // usrCtrlConnectorsLeft
            // 
            this.usrCtrlConnectorsLeft.BackColor = SystemColors.Control;
            resources.ApplyResources(this.usrCtrlConnectorsLeft, "usrCtrlConnectorsLeft");
            this.usrCtrlConnectorsLeft.Name = "usrCtrlConnectorsLeft";
            this.usrCtrlConnectorsLeft.ThisExtension = null;
            // 
            // usrCtrlConnectorsRight
            // 
            this.usrCtrlConnectorsRight.BackColor = SystemColors.Control;
            resources.ApplyResources(this.usrCtrlConnectorsRight, "usrCtrlConnectorsRight");
            this.usrCtrlConnectorsRight.Name = "usrCtrlConnectorsRight";
            this.usrCtrlConnectorsRight.ThisExtension = null;
            // 
            // ShearPlaneLabel
            // 
            resources.ApplyResources(this.ShearPlaneLabel, "ShearPlaneLabel");
            this.ShearPlaneLabel.Name = "ShearPlaneLabel";
            // 
            // UsrCtrlChordConnectors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ShearPlaneLabel);
            this.Controls.Add(this.usrCtrlConnectorsRight);
            this.Controls.Add(this.usrCtrlConnectorsLeft);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.l2Label);
            this.Controls.Add(this.l1Label);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlChordConnectors";
            this.VisibleChanged += new EventHandler(this.UsrCtrlChordConnectors_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
