/*
 * Pairs a UserCtrlProfile with a label showing the member's bar number, and forwards layout,
 * dialog and data calls to that inner control. The constructor taking an extension and component
 * type hands them on through SetParameters; the parameterless one leaves them unset. SetDialog
 * keeps the profile and connection info so that Enable(true) can redraw from them later, while
 * Enable(false) blanks the label, the section text and the material selection.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RobotOM;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;

namespace REX.Common.Robot.Components
{
    public class UserControlRobotElem : REXExtensionControl
    {
        #region Variables 

        /// <summary>
        /// Connections whose DefType equals this value get no member number label.
        /// </summary>
        const RobotOM.IRJointConnectionDefType ConnectionsDefType = RobotOM.IRJointConnectionDefType.I_JCDT_WIZARD;

        RobotOM.RJointConnectionInfo m_JointInfo;
        RobotOM.RJointProfile m_Profile;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label memberNoLabel;
        public UserCtrlProfile usrCtrlProfile;

        #endregion

        #region constructors and destructors
        public UserControlRobotElem(REXExtension Ext, RobotOM.IRJointComponentType type) : base(Ext)
        {
            InitializeComponent();

            this.usrCtrlProfile.SetParameters (Ext, type);
        }

        public UserControlRobotElem() : base()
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
        #region Public methods
        internal void SetLayout(SectionParams section, SetDialogDelegate setDialogDelegate)
        {
            REXTools.UpdateUnitName(this.ThisExtension, this);

            this.usrCtrlProfile.SetLayout(section, setDialogDelegate);
        }

        internal void SetDialog(RobotOM.RJointProfile profile, RobotOM.RJointConnectionInfo JointInfo)
        {
            m_JointInfo = JointInfo;
            m_Profile = profile;

            this.usrCtrlProfile.SetDialog(m_Profile, m_JointInfo);

            // With no connection info the label is hidden as well.
            if (m_JointInfo != null && m_JointInfo.DefType != ConnectionsDefType)
            {
                memberNoLabel.Show();
                // A bar number of 0 or less shows as empty text.
                if (m_Profile.BarNumber > 0)
                    memberNoLabel.Text = m_Profile.BarNumber.ToString();
                else
                    memberNoLabel.Text = "";
            }
            else
            {
                memberNoLabel.Hide();
            }
        }

        public void SetData()
        {
            this.usrCtrlProfile.SetData();
        }

        public void Enable(bool enable)
        {
            if (!enable)
            {
                memberNoLabel.Text = "";
                usrCtrlProfile.sectionButton.Text = "";
                usrCtrlProfile.materialCombo.SelectedIndex = -1;
            }
            else
            {
                // Before the first SetDialog nothing is stored, so enabling leaves the blanked
                // fields as they are.
                if (m_Profile != null && m_JointInfo != null)
                {
                    SetDialog(m_Profile, m_JointInfo);
                }
            }
        }
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlRobotElem));
            this.usrCtrlProfile = new UserCtrlProfile();
            this.memberNoLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // usrCtrlProfile
            // 
            resources.ApplyResources(this.usrCtrlProfile, "usrCtrlProfile");
            this.usrCtrlProfile.Name = "usrCtrlProfile";
            this.usrCtrlProfile.ThisExtension = null;
            // 
            // memberNoLabel
            // 
            this.memberNoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.memberNoLabel, "memberNoLabel");
            this.memberNoLabel.Name = "memberNoLabel";
            // 
            // UserControlRobotElem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.usrCtrlProfile);
            this.Controls.Add(this.memberNoLabel);
            this.Name = "UserControlRobotElem";
            this.ResumeLayout(false);
        }
    }
}
