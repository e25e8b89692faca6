namespace REX.DSteelConnGussTruss.Resources.Dialogs
{
    partial class UsrCtrlBoltsFull
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBoltsFull));
            this.ppEditBox = new REX.Controls.Forms.REXEditBox();
            this.nbEditBox = new REX.Controls.Forms.REXEditBox();
            this.DiameterComboBox = new System.Windows.Forms.ComboBox();
            this.ClassComboBox = new System.Windows.Forms.ComboBox();
            this.e1EditBox = new REX.Controls.Forms.REXEditBox();
            this.e2EditBox = new REX.Controls.Forms.REXEditBox();
            this.rexIndexLabel1 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel2 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel3 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel4 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SuspendLayout();
            // 
            // ppEditBox
            // 
            this.ppEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.ppEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.ppEditBox.Complex = true;
            this.ppEditBox.ComplexSpaceSeparator = true;
            this.ppEditBox.ComplexUnitOnEnd = true;
            this.ppEditBox.CorrectValue = "";
            this.ppEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.ppEditBox.Epsilon = 0D;
            this.ppEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.ppEditBox, "ppEditBox");
            this.ppEditBox.MaxTokens = 0;
            this.ppEditBox.MinTokens = 0;
            this.ppEditBox.Name = "ppEditBox";
            this.ppEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.AllowValue;
            this.ppEditBox.OriginalTextOnEnter = true;
            this.ppEditBox.RangeMax = 0D;
            this.ppEditBox.RangeMin = 0D;
            this.ppEditBox.RememberCorrect = true;
            this.ppEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.ppEditBox.RoundingIncrement = 1E-08D;
            this.ppEditBox.Separator = ".";
            this.ppEditBox.Leave += new System.EventHandler(this.ppEditBox_Leave);
            // 
            // nbEditBox
            // 
            this.nbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.nbEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.nbEditBox.Complex = false;
            this.nbEditBox.ComplexSpaceSeparator = false;
            this.nbEditBox.ComplexUnitOnEnd = false;
            this.nbEditBox.CorrectValue = "";
            this.nbEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.nbEditBox.Epsilon = 0D;
            this.nbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.nbEditBox, "nbEditBox");
            this.nbEditBox.MaxTokens = 0;
            this.nbEditBox.MinTokens = 0;
            this.nbEditBox.Name = "nbEditBox";
            this.nbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.AllowValue;
            this.nbEditBox.OriginalTextOnEnter = true;
            this.nbEditBox.RangeMax = 0D;
            this.nbEditBox.RangeMin = 0D;
            this.nbEditBox.RememberCorrect = true;
            this.nbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.nbEditBox.RoundingIncrement = 1E-08D;
            this.nbEditBox.Separator = ".";
            this.nbEditBox.Leave += new System.EventHandler(this.nbEditBox_Leave);
            // 
            // DiameterComboBox
            // 
            this.DiameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DiameterComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.DiameterComboBox, "DiameterComboBox");
            this.DiameterComboBox.Name = "DiameterComboBox";
            this.DiameterComboBox.SelectedIndexChanged += new System.EventHandler(this.DiameterComboBox_SelectedIndexChanged);
            // 
            // ClassComboBox
            // 
            this.ClassComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClassComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ClassComboBox, "ClassComboBox");
            this.ClassComboBox.Name = "ClassComboBox";
            this.ClassComboBox.SelectedIndexChanged += new System.EventHandler(this.ClassComboBox_SelectedIndexChanged);
            // 
            // e1EditBox
            // 
            this.e1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.e1EditBox.Complex = false;
            this.e1EditBox.ComplexSpaceSeparator = false;
            this.e1EditBox.ComplexUnitOnEnd = false;
            this.e1EditBox.CorrectValue = "";
            this.e1EditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.e1EditBox.Epsilon = 0D;
            this.e1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e1EditBox, "e1EditBox");
            this.e1EditBox.MaxTokens = 0;
            this.e1EditBox.MinTokens = 0;
            this.e1EditBox.Name = "e1EditBox";
            this.e1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.AllowValue;
            this.e1EditBox.OriginalTextOnEnter = true;
            this.e1EditBox.RangeMax = 0D;
            this.e1EditBox.RangeMin = 0D;
            this.e1EditBox.RememberCorrect = true;
            this.e1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.e1EditBox.RoundingIncrement = 1E-08D;
            this.e1EditBox.Separator = ".";
            // 
            // e2EditBox
            // 
            this.e2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.e2EditBox.Complex = false;
            this.e2EditBox.ComplexSpaceSeparator = false;
            this.e2EditBox.ComplexUnitOnEnd = false;
            this.e2EditBox.CorrectValue = "";
            this.e2EditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.e2EditBox.Epsilon = 0D;
            this.e2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e2EditBox, "e2EditBox");
            this.e2EditBox.MaxTokens = 0;
            this.e2EditBox.MinTokens = 0;
            this.e2EditBox.Name = "e2EditBox";
            this.e2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.AllowValue;
            this.e2EditBox.OriginalTextOnEnter = true;
            this.e2EditBox.RangeMax = 0D;
            this.e2EditBox.RangeMin = 0D;
            this.e2EditBox.RememberCorrect = true;
            this.e2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.e2EditBox.RoundingIncrement = 1E-08D;
            this.e2EditBox.Separator = ".";
            // 
            // rexIndexLabel1
            // 
            this.rexIndexLabel1.IndexCoeff = 0.9D;
            this.rexIndexLabel1.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel1, "rexIndexLabel1");
            this.rexIndexLabel1.Name = "rexIndexLabel1";
            // 
            // rexIndexLabel2
            // 
            this.rexIndexLabel2.IndexCoeff = 0.9D;
            this.rexIndexLabel2.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel2, "rexIndexLabel2");
            this.rexIndexLabel2.Name = "rexIndexLabel2";
            // 
            // rexIndexLabel3
            // 
            this.rexIndexLabel3.IndexCoeff = 0.9D;
            this.rexIndexLabel3.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel3, "rexIndexLabel3");
            this.rexIndexLabel3.Name = "rexIndexLabel3";
            // 
            // rexIndexLabel4
            // 
            this.rexIndexLabel4.IndexCoeff = 0.9D;
            this.rexIndexLabel4.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel4, "rexIndexLabel4");
            this.rexIndexLabel4.Name = "rexIndexLabel4";
            // 
            // UsrCtrlBoltsFull
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rexIndexLabel4);
            this.Controls.Add(this.rexIndexLabel3);
            this.Controls.Add(this.rexIndexLabel2);
            this.Controls.Add(this.rexIndexLabel1);
            this.Controls.Add(this.e2EditBox);
            this.Controls.Add(this.e1EditBox);
            this.Controls.Add(this.ppEditBox);
            this.Controls.Add(this.nbEditBox);
            this.Controls.Add(this.DiameterComboBox);
            this.Controls.Add(this.ClassComboBox);
            this.Name = "UsrCtrlBoltsFull";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public REX.Controls.Forms.REXEditBox ppEditBox;
        public REX.Controls.Forms.REXEditBox nbEditBox;
        private System.Windows.Forms.ComboBox DiameterComboBox;
        private System.Windows.Forms.ComboBox ClassComboBox;
        public REX.Controls.Forms.REXEditBox e1EditBox;
        public REX.Controls.Forms.REXEditBox e2EditBox;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel1;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel2;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel3;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel4;
    }
}
