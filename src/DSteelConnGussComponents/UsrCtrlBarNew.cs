using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Controls.Forms;
using REX.DSteelConnGuss;

namespace REX.DSteelConnGussComponents
{
    /// <summary>
    /// One bar of a bar page, as a column beside the page's row labels: the bar's number, section
    /// and material (the host's profile control), the section's dimensions, and the bar's angle,
    /// offset and position on the plate.
    /// </summary>
    public class UsrCtrlBarNew : REXExtensionControl
    {
        Data.DiagParams m_Diag;
        REXDFM dfm;
        string[] m_Combos; //!< position images, combos[i] showing DiagPosition i
        Action<PictureBox, bool> m_ManageBitmaps; //!< redraws the page's picture from the data
        PictureBox m_PictureBox;
        ResourceManager m_ResourceManager;
        RobotOM.RJointConnectionInfo m_JointInfo;
        RobotOM.RJointProfile m_Profile;
        Data.DiagPosition[] m_Positions; //!< the positions the combo offers, in its order
        bool onSetDialogFlag;

        public UsrCtrlBarNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before SetLayout. The control edits diag in place and needs neither data nor
        /// figIndex (the bar's number on the page's picture).
        /// </summary>
        public void SetProperties(REXExtension Ext, Data.DiagParams diag, Data data, string[] combos,
            Action<PictureBox, bool> manageBitmaps, PictureBox pictureBox, ResourceManager resourceManager, int figIndex)
        {
            ThisExtension = Ext;
            dfm = Ext.DFM;
            m_Diag = diag;
            m_Combos = combos;
            m_ManageBitmaps = manageBitmaps;
            m_PictureBox = pictureBox;
            m_ResourceManager = resourceManager;
            m_ControlRobotProfile.ThisExtension = Ext;
            m_ControlRobotProfile.usrCtrlProfile.SetParameters(Ext, RobotOM.IRJointComponentType.I_JCPT_BAR);
        }

        public void SetLayout()
        {
            m_ControlRobotProfile.SetLayout(m_Diag.section, SetSectionDialog);
            foreach (REXEditBox box in new[] { heightEditBox, widthEditBox, flangeThickEditBox, webThickEditBox, radiusEditBox, offsetEditBox })
                dfm.AddUnitObject(box, EUnitType.UT_LENGTH, 1);
            dfm.AddUnitObject(angleEditBox, EUnitType.UT_Angle, 1);
        }

        /// <summary>
        /// Shows the bar's section from the data and its angle and offset.
        /// </summary>
        public void SetDialog(RobotOM.RJointConnectionInfo jointInfo, RobotOM.RJointProfile profile)
        {
            onSetDialogFlag = true;
            m_JointInfo = jointInfo;
            m_Profile = profile;
            m_ControlRobotProfile.usrCtrlProfile.Section = m_Diag.section;
            SetSectionDialog();
            dfm.SetDataBase(angleEditBox, m_Diag.alfa);
            dfm.SetDataBase(offsetEditBox, m_Diag.ec);
            onSetDialogFlag = false;
        }

        public void SetData()
        {
            m_ControlRobotProfile.SetData();
            m_Diag.alfa = dfm.GetDataBase(angleEditBox);
            m_Diag.ec = dfm.GetDataBase(offsetEditBox);
            if (positionComboBox.SelectedIndex >= 0)
                m_Diag.diagPosition = m_Positions[positionComboBox.SelectedIndex];
        }

        /// <summary>
        /// A bar that does not exist shows only its (cleared) profile. showOffset is false when
        /// bars 1 and 2 are one chord running through the joint: that chord ends nowhere near the
        /// plate, so it has no offset.
        /// </summary>
        public void HideControls(bool exist, bool showOffset)
        {
            foreach (Control control in Controls)
                if (control != m_ControlRobotProfile)
                    control.Visible = exist;
            offsetEditBox.Visible = exist && showOffset;
        }

        /// <summary>
        /// The positions a section can take on the plate: a channel lies on its web or on a
        /// flange, an equal angle on either arm, any other angle on its long or its short arm.
        /// </summary>
        internal static Data.DiagPosition[] Positions(SectionParams section)
        {
            if (RobotDataManagers.IsChannelProfile(section))
                return new[] { Data.DiagPosition.web, Data.DiagPosition.flange, Data.DiagPosition.flange_rot };
            if (RobotDataManagers.IsIsoscelesProfile(section))
                return new[] { Data.DiagPosition.isosceles, Data.DiagPosition.isosceles_rot };
            return new[] { Data.DiagPosition.long_arm, Data.DiagPosition.long_arm_rot, Data.DiagPosition.short_arm, Data.DiagPosition.short_arm_rot };
        }

        /// <summary>
        /// Shows the section the profile control holds (a new one after the host's section editor)
        /// with its dimensions, and offers the positions of its family; a stored position that does
        /// not fit gives way to the first one.
        /// </summary>
        void SetSectionDialog()
        {
            SectionParams section = m_Diag.section = m_ControlRobotProfile.usrCtrlProfile.Section;
            m_ControlRobotProfile.SetDialog(m_Profile, m_JointInfo);
            dfm.SetDataBase(heightEditBox, section.height);
            dfm.SetDataBase(widthEditBox, section.width);
            dfm.SetDataBase(flangeThickEditBox, section.flangeThick);
            dfm.SetDataBase(webThickEditBox, section.webThick);
            dfm.SetDataBase(radiusEditBox, section.radius);

            m_Positions = Positions(section);
            positionComboBox.Items.Clear();
            positionComboBox.ImageList.Images.Clear();
            foreach (Data.DiagPosition position in m_Positions)
            {
                positionComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[(int)position]));
                positionComboBox.Items.Add(new ImageComboItem(positionComboBox.Items.Count));
            }
            positionComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(m_Positions, m_Diag.diagPosition));
        }

        private void positionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag || positionComboBox.SelectedIndex < 0)
                return;
            m_Diag.diagPosition = m_Positions[positionComboBox.SelectedIndex];
            m_ManageBitmaps(m_PictureBox, false);
        }

        #region Designer generated code
        public UserControlRobotElem m_ControlRobotProfile;
        private REXEditBox heightEditBox;
        private REXEditBox widthEditBox;
        private REXEditBox flangeThickEditBox;
        private REXEditBox webThickEditBox;
        private REXEditBox radiusEditBox;
        private REXEditBox angleEditBox;
        private REXEditBox offsetEditBox;
        private ComboBoxImage positionComboBox;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBarNew));
            this.m_ControlRobotProfile = new UserControlRobotElem();
            this.heightEditBox = new REXEditBox();
            this.widthEditBox = new REXEditBox();
            this.flangeThickEditBox = new REXEditBox();
            this.webThickEditBox = new REXEditBox();
            this.radiusEditBox = new REXEditBox();
            this.angleEditBox = new REXEditBox();
            this.offsetEditBox = new REXEditBox();
            this.positionComboBox = new ComboBoxImage();
            this.SuspendLayout();
            //
            // m_ControlRobotProfile
            //
            resources.ApplyResources(this.m_ControlRobotProfile, "m_ControlRobotProfile");
            this.m_ControlRobotProfile.Name = "m_ControlRobotProfile";
            //
            // the edit boxes hold numbers; the section's dimensions are shown, not edited
            //
            foreach (REXEditBox box in new[] { heightEditBox, widthEditBox, flangeThickEditBox, webThickEditBox, radiusEditBox, angleEditBox, offsetEditBox })
            {
                box.DataType = REX.Controls.Common.EControlType.RealNumber;
                box.ReadOnly = box != angleEditBox && box != offsetEditBox;
                box.TabStop = !box.ReadOnly;
            }
            resources.ApplyResources(this.heightEditBox, "heightEditBox");
            this.heightEditBox.Name = "heightEditBox";
            resources.ApplyResources(this.widthEditBox, "widthEditBox");
            this.widthEditBox.Name = "widthEditBox";
            resources.ApplyResources(this.flangeThickEditBox, "flangeThickEditBox");
            this.flangeThickEditBox.Name = "flangeThickEditBox";
            resources.ApplyResources(this.webThickEditBox, "webThickEditBox");
            this.webThickEditBox.Name = "webThickEditBox";
            resources.ApplyResources(this.radiusEditBox, "radiusEditBox");
            this.radiusEditBox.Name = "radiusEditBox";
            resources.ApplyResources(this.angleEditBox, "angleEditBox");
            this.angleEditBox.Name = "angleEditBox";
            resources.ApplyResources(this.offsetEditBox, "offsetEditBox");
            this.offsetEditBox.Name = "offsetEditBox";
            //
            // positionComboBox
            //
            this.positionComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.positionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.positionComboBox, "positionComboBox");
            this.positionComboBox.ImageList.ImageSize = new System.Drawing.Size(40, 40);
            this.positionComboBox.Name = "positionComboBox";
            this.positionComboBox.SelectedIndexChanged += new System.EventHandler(this.positionComboBox_SelectedIndexChanged);
            //
            // UsrCtrlBarNew
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.positionComboBox);
            this.Controls.Add(this.offsetEditBox);
            this.Controls.Add(this.angleEditBox);
            this.Controls.Add(this.radiusEditBox);
            this.Controls.Add(this.webThickEditBox);
            this.Controls.Add(this.flangeThickEditBox);
            this.Controls.Add(this.widthEditBox);
            this.Controls.Add(this.heightEditBox);
            this.Controls.Add(this.m_ControlRobotProfile);
            this.Name = "UsrCtrlBarNew";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
