/*
 * Edits a section name and material held in a SectionParams value, showing the name on a button
 * and the material in a drop-down list. SetLayout stores the section, the Robot application and a
 * callback. SetDialog then fills the list from Robot's steel materials and shows the stored name
 * and material. SetData and the material selection handler write the choices back into m_Section.
 * In SteelConn mode, the section button opens Robot's component editor for the profile, rereads
 * the section data and calls the callback. onSetDialogFlag keeps list loading from being taken as
 * a user choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RobotOM;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;

namespace REX.Common.Robot.Components
{
    public class UserCtrlProfile : REXExtensionControl
    {
        #region Constructors and destructors
        RobotOM.RobotApplication m_RobotApp;

        public enum ControlMode
        {
            SteelConn,
            LTFrame3D
        }


        public UserCtrlProfile(ControlMode controlMode_, REXExtension Ext) : base(Ext)
        {
            controlMode = controlMode_;

            // Only LTFrame3D mode takes the Robot application and a new SectionParams with empty
            // name and material here; SteelConn mode gets both from SetLayout.
            if (controlMode == ControlMode.LTFrame3D)
            {
                m_RobotApp = ThisExtension.Robot.RobotApplication as RobotOM.RobotApplication;
                this.Section = new SectionParams();
                Section.name = "";
                Section.materialName = "";
            }
            InitializeComponent();
        }



        /// <summary>
        /// controlMode keeps its default, the first enum member, SteelConn.
        /// </summary>
        public UserCtrlProfile():base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public REX.Common.Robot.Tools.SectionParams Section 
        {
            get { return m_Section; } 
            set { m_Section = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public RobotOM.RJointProfile Profile
        {
            get { return m_Profile; }
            set
            {
                // Copies Material and Section onto the profile already held from SetDialog, rather
                // than replacing the reference.
                m_Profile.Material = value.Material;
                m_Profile.Section = value.Section;
            }

        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public RobotOM.IRJointComponentType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Supplies the extension, and the component type that the section button passes to
        /// EditComponent.
        /// </summary>
        public void SetParameters(REXExtension Ext, RobotOM.IRJointComponentType type)
        {
            ThisExtension = Ext;
            m_Type = type;
        }

        #region Public Methods
        internal void SetLayout(SectionParams section, SetDialogDelegate setDialogDelegate) 
        {
            REXTools.UpdateUnitName(this.ThisExtension, this);

            m_RobotApp = ThisExtension.Robot.RobotApplication as RobotOM.RobotApplication;

            this.m_Section = section;
            m_SetDialogDelegate = setDialogDelegate;
        }

        public void SetDialog()
        {

        }

        public void SetDialog(RobotOM.RJointProfile profile, RobotOM.RJointConnectionInfo JointInfo)
        {
            // Set during loading so that materialCombo_SelectedIndexChanged ignores index changes
            // caused by refilling the list.
            onSetDialogFlag = true;
            m_Profile = profile;
            m_JointInfo = JointInfo;
    
            // Passed by ref, so the loader may replace this one-slot array with the names it
            // finds.
            string[] materialNames = new string[1];
            RobotDataManagers.LoadSteelMaterials(ref materialNames, m_RobotApp); 
     
            this.materialCombo.Items.Clear();
            this.materialCombo.Items.AddRange(materialNames);
            int ind = 0;

                      
            sectionButton.Text = m_Section.name;

            string name = m_Section.materialName;
            ind = this.materialCombo.Items.IndexOf(name);
            // A stored material that is not among the loaded ones is appended to the list and
            // selected, so the stored value still shows.
            if (ind < 0)
            {
                this.materialCombo.Items.Add(name);
                this.materialCombo.SelectedIndex = this.materialCombo.Items.IndexOf(name);
            }
            else
            {
                this.materialCombo.SelectedIndex = ind;
            }
            onSetDialogFlag = false;

        }

        public void SetData()
        {
            // Copies the shown material and section name back into m_Section.
            m_Section.materialName = materialCombo.Text;
            m_Section.name = sectionButton.Text;
        }
        #endregion

        #region Variables
        private ControlMode controlMode;
        bool onSetDialogFlag;
        public REX.Common.Robot.Tools.SectionParams m_Section;
        RobotOM.RJointProfile m_Profile;
        RobotOM.RJointConnectionInfo m_JointInfo;
        RobotOM.IRJointComponentType m_Type;
        SetDialogDelegate m_SetDialogDelegate;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button sectionButton;
        public System.Windows.Forms.ComboBox materialCombo;

        #endregion

        #region Private Methods and event handlers

        private void sectionButton_Click(object sender, EventArgs e)
        { 
            // In LTFrame3D mode the button does nothing.
            if( controlMode == ControlMode.SteelConn)
            {
                m_Profile.EditComponent(m_Type);
                // After the edit, section data for the connection's node and definition type is
                // read back into m_Section by ref.
                RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_Profile, ref m_Section, m_RobotApp, ThisExtension.Units, m_JointInfo.DefType);
                // The chosen material is kept in a local across the callback and restored
                // afterwards, so a refresh done by the callback does not reset the selection.
                string material = materialCombo.Text;
                m_SetDialogDelegate();
                materialCombo.Text = material;
            }
        }

        /// <summary>
        /// Stores the material as it is picked, so a later SetDialog (leaving the page) shows it
        /// again. Loading and a cleared selection store nothing.
        /// </summary>
        private void materialCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A list refill during SetDialog or a cleared selection (index -1) leaves the stored
            // material as it was.
            if (onSetDialogFlag || materialCombo.SelectedIndex < 0)
                return;
            m_Section.materialName = materialCombo.Text;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCtrlProfile));
            this.sectionButton = new System.Windows.Forms.Button();
            this.materialCombo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // sectionButton
            // 
            resources.ApplyResources(this.sectionButton, "sectionButton");
            this.sectionButton.Name = "sectionButton";
            this.sectionButton.UseVisualStyleBackColor = true;
            this.sectionButton.Click += new System.EventHandler(this.sectionButton_Click);
            // 
            // materialCombo
            // 
            this.materialCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialCombo.FormattingEnabled = true;
            resources.ApplyResources(this.materialCombo, "materialCombo");
            this.materialCombo.Name = "materialCombo";
            this.materialCombo.SelectedIndexChanged += new System.EventHandler(this.materialCombo_SelectedIndexChanged);
            // 
            // UserCtrlProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.materialCombo);
            this.Controls.Add(this.sectionButton);
            this.Name = "UserCtrlProfile";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
