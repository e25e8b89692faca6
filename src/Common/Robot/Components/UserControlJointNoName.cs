/*
 * Lets the user choose or type a joint connection's number and name in two combo boxes filled from
 * the Robot project's connections, and edits a connection info object with them. SetLayout must
 * run first, because it takes the Robot application from the extension; until then SetDialog and
 * UpdateJointsNoName return at once. SetDialog loads the info with GetInfo(-1), clears and refills
 * both lists, then selects the loaded number and name. SetData copies edited text back into that
 * info and stamps its Type with the -1 marker that WasChanged reports.
 */
using RobotOM;
using System;
using System.Windows.Forms;

namespace REX.Common.Robot.Components
{
    public class UserControlJointNoName : REXExtensionControl
    {
        public UserControlJointNoName(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            m_Ext = Ext;
        }

        /// <summary>
        /// Value -1 cast to the connection type enum; SetData writes it into Type whenever the
        /// number or name is edited, and WasChanged tests for it.
        /// </summary>
        const RobotOM.IRJointConnectionType UnknownConnectionType = (RobotOM.IRJointConnectionType)(-1);

        RobotOM.RJointConnectionInfo m_JointInfo;
        RobotOM.RobotApplication m_RobotApp;
        REXExtension m_Ext;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.ComboBox NameComboBox;
        private System.Windows.Forms.ComboBox NumberComboBox;
        private System.Windows.Forms.Label NumberLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        public RobotOM.RJointConnectionInfo JointInfo
        {
            get
            {
                return m_JointInfo;
            }
        }

        public bool WasChanged
        {
            get
            {
                // False while no info is loaded; true once Type holds the -1 marker, for example
                // after SetData changed the number or the name.
                return m_JointInfo != null && m_JointInfo.Type == UnknownConnectionType;
            }
        }

        public void UpdateJointsNoName()
        {
            if (m_RobotApp == null)
                return;

            RJointConnectionServer jointServer = m_RobotApp.Project.Connections;
            RJointConnectionInfo jointInfo;

            IRobotNumbersArray jointNumbers = jointServer.GetAllNumbers();
            // The numbers collection is read from index 1 up to and including Count.
            for (int i = 1; i <= jointNumbers.Count; i++)
            {
                int number = jointNumbers.Get(i);
                jointInfo = jointServer.GetInfo(number);

                if (jointInfo != null)
                {
                    // Matching is done on item text, so a number or name already listed is not
                    // added twice; this method only appends, and SetDialog clears the lists before
                    // calling it.
                    if (NumberComboBox.FindStringExact(jointInfo.Number.ToString()) < 0)
                        NumberComboBox.Items.Add(jointInfo.Number);
                    if (NameComboBox.FindStringExact(jointInfo.Name) < 0)
                        NameComboBox.Items.Add(jointInfo.Name);
                }
            }
        }

        public void SetLayout()
        {
            m_RobotApp = m_Ext.Robot.RobotApplication as RobotOM.RobotApplication;
        }

        public void SetDialog()
        {
            if (m_RobotApp == null)
                return;

            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);

            NumberComboBox.Items.Clear();
            NameComboBox.Items.Clear();
            
            UpdateJointsNoName();

            if (m_JointInfo != null)
            {
                // Numbers were added as int values, so the int assigned here equals the matching
                // item.
                NumberComboBox.SelectedItem = m_JointInfo.Number;
                NameComboBox.SelectedItem = m_JointInfo.Name;
            }
        }

        public void SetData()
        {
            if (m_JointInfo != null)
            {
                int number;
                // Text that is not a whole number leaves the stored number unchanged.
                if (Int32.TryParse(NumberComboBox.Text, out number))
                {
                    if (m_JointInfo.Number != number)
                    {
                        m_JointInfo.Number = number;
                        m_JointInfo.Type = UnknownConnectionType;

                        // A typed number missing from the list, such as 12, is added and selected
                        // so it is offered on later calls.
                        if (NumberComboBox.FindStringExact(number.ToString()) < 0)
                        {
                            NumberComboBox.Items.Add(number);
                            NumberComboBox.SelectedItem = number;
                        }
                    }
                }

                string name = NameComboBox.Text;
                // Number and name are checked separately, and either change alone sets the marker.
                if (!name.Equals(m_JointInfo.Name))
                {
                    m_JointInfo.Name = name;
                    m_JointInfo.Type = UnknownConnectionType;

                    if (NameComboBox.FindStringExact(name) < 0)
                    {
                        NameComboBox.Items.Add(name);
                        NameComboBox.SelectedItem = name;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlJointNoName));
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameComboBox = new System.Windows.Forms.ComboBox();
            this.NumberComboBox = new System.Windows.Forms.ComboBox();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            // 
            // NameComboBox
            // 
            this.NameComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.NameComboBox, "NameComboBox");
            this.NameComboBox.Name = "NameComboBox";
            // 
            // NumberComboBox
            // 
            this.NumberComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.NumberComboBox, "NumberComboBox");
            this.NumberComboBox.Name = "NumberComboBox";
            // 
            // NumberLabel
            // 
            resources.ApplyResources(this.NumberLabel, "NumberLabel");
            this.NumberLabel.Name = "NumberLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // UserControlJointNoName
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameComboBox);
            this.Controls.Add(this.NumberComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NumberLabel);
            this.Name = "UserControlRobotJointNoName";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
