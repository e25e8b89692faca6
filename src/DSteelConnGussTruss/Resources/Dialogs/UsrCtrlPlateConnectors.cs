/*
 * Edits the connectors between the gusset plate and the main member, which are held in
 * m_Data.plateConnectors: horizontal and vertical bolts, a shear plane choice, and a weld type
 * with two thicknesses. The constructor binds the two nested bolt editors to their data. SetLayout
 * must then run, because it stores dfm, which SetDialog and SetData use. SetDialog copies data
 * into the controls, and SetData copies back only the bolt part or the weld part, chosen by
 * gussetPlate.fixType. FitControls enables the matching groups and runs again whenever the page is
 * shown.
 */
namespace REX.DSteelConnGussTruss.Resources.Dialogs
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Autodesk.REX.Framework;
    using REX.Common;
    using REX.Controls.Common;
    using REX.Controls.Forms;
    using REX.DSteelConnGuss;

    /// <summary>
    /// Page L9 (simple joint): the bolts and welds that attach the gusset plate to the main member.
    /// Bolts or welds are enabled by the plate's fixing.
    /// </summary>
    public class UsrCtrlPlateConnectors : REXExtensionControl
    {
        private Data m_Data;
        private REXDFM dfm;
        /// <summary>
        /// True while SetDialog fills the controls, so that VisibleChanged does not run FitControls
        /// in the middle of the fill.
        /// </summary>
        private bool onSetDialogFlag;

        private GroupBox hBoltsGroupBox;
        private GroupBox vBoltsGroupBox;
        private GroupBox shearGroupBox;
        private GroupBox weldsGroupBox;
        private UsrCtrlBoltsFull hBoltsCtrl;
        private UsrCtrlBoltsFull vBoltsCtrl;
        private RadioButton ThreadedRadioButton;
        private RadioButton UnthreadedRadioButton;
        private ComboBox weldTypeComboBox;
        private REXEditBox thickAEditBox;
        private REXEditBox thickBEditBox;

        public UsrCtrlPlateConnectors(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            m_Data = ((Extension)Ext).Data;
            hBoltsCtrl.SetParameters(Ext, m_Data, m_Data.plateConnectors.hBolts);
            vBoltsCtrl.SetParameters(Ext, m_Data, m_Data.plateConnectors.vBolts);
        }

        public void SetLayout()
        {
            // Until this line runs, dfm stays null, and the VisibleChanged handler does nothing.
            dfm = ThisExtension.DFM;
            hBoltsCtrl.SetLayout();
            vBoltsCtrl.SetLayout();
            dfm.AddUnitObject(thickAEditBox, EUnitType.UT_Length_Additional, 1);
            dfm.AddUnitObject(thickBEditBox, EUnitType.UT_Length_Additional, 1);
            // A base-unit minimum of 1e-12 puts a weld thickness of zero below the allowed range.
            dfm.SetBaseMinValue(thickAEditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(thickBEditBox, true, 0.000000000001);
        }

        public void SetDialog()
        {
            onSetDialogFlag = true;
            hBoltsCtrl.SetDialog();
            vBoltsCtrl.SetDialog();
            // Each button is set from its own comparison, so a shearPortion matching neither value
            // leaves both buttons unchecked.
            ThreadedRadioButton.Checked = m_Data.plateConnectors.shearPortion == Data.ShearPortionType.threaded;
            UnthreadedRadioButton.Checked = m_Data.plateConnectors.shearPortion == Data.ShearPortionType.unthreaded;
            // The combo index is the enum value, so the item order Groove, Fillet must follow the
            // WeldsConnType order. SetData casts the index back the same way.
            weldTypeComboBox.SelectedIndex = (int)m_Data.plateConnectors.weldType;
            dfm.SetDataBase(thickAEditBox, m_Data.plateConnectors.thickA);
            dfm.SetDataBase(thickBEditBox, m_Data.plateConnectors.thickB);
            FitControls();
            onSetDialogFlag = false;
        }

        /// <summary>
        /// Only the kind selected by fixType is written; the other kind keeps its stored values.
        /// </summary>
        public void SetData()
        {
            bool bolted = m_Data.gussetPlate.fixType == Data.FixTypeParams.bolted;
            if (bolted)
            {
                hBoltsCtrl.SetData();
                vBoltsCtrl.SetData();
                // Unthreaded is stored whenever Threaded is not checked, including when neither
                // button is checked.
                m_Data.plateConnectors.shearPortion = ThreadedRadioButton.Checked ? Data.ShearPortionType.threaded : Data.ShearPortionType.unthreaded;
            }
            else
            {
                m_Data.plateConnectors.weldType = (Data.PlateConnectorsParams.WeldsConnType)weldTypeComboBox.SelectedIndex;
                m_Data.plateConnectors.thickA = dfm.GetDataBase(thickAEditBox);
                m_Data.plateConnectors.thickB = dfm.GetDataBase(thickBEditBox);
            }
        }

        /// <summary>
        /// Bolts are edited when the plate is bolted to the main member, welds when it is welded.
        /// </summary>
        private void FitControls()
        {
            bool bolted = m_Data.gussetPlate.fixType == Data.FixTypeParams.bolted;
            // The bolt editors get the fixing too, before their whole control is enabled or
            // disabled.
            hBoltsCtrl.BoltsFitControls(bolted);
            vBoltsCtrl.BoltsFitControls(bolted);
            hBoltsCtrl.Enabled = bolted;
            vBoltsCtrl.Enabled = bolted;
            shearGroupBox.Enabled = bolted;
            weldsGroupBox.Enabled = !bolted;
        }

        private void UsrCtrlPlateConnectors_VisibleChanged(object sender, EventArgs e)
        {
            // Also fires when the page is hidden. It refits only when the page is shown, after
            // SetLayout and outside SetDialog, so that a fixing changed elsewhere is reflected
            // here.
            if (Visible && dfm != null && !onSetDialogFlag)
                FitControls();
        }

        private static Label AddLabel(Control parent, string text, int x, int y)
        {
            // The 3-pixel drop lines the label text up with the box placed at the same y.
            var label = new Label { Text = text, Location = new Point(x, y + 3), AutoSize = true };
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// The controls are built in code at fixed pixel positions. Both bolt editors sit at the
        /// same offset inside their own group box.
        /// </summary>
        private void InitializeComponent()
        {
            hBoltsGroupBox = new GroupBox { Text = "Horizontal bolts", Location = new Point(8, 8), Size = new Size(300, 160) };
            vBoltsGroupBox = new GroupBox { Text = "Vertical bolts", Location = new Point(316, 8), Size = new Size(300, 160) };
            hBoltsCtrl = new UsrCtrlBoltsFull { Location = new Point(6, 18) };
            vBoltsCtrl = new UsrCtrlBoltsFull { Location = new Point(6, 18) };
            hBoltsGroupBox.Controls.Add(hBoltsCtrl);
            vBoltsGroupBox.Controls.Add(vBoltsCtrl);

            shearGroupBox = new GroupBox { Text = "Shear plane", Location = new Point(8, 176), Size = new Size(300, 76) };
            ThreadedRadioButton = new RadioButton { Text = "Threaded", Location = new Point(12, 20), AutoSize = true };
            UnthreadedRadioButton = new RadioButton { Text = "Unthreaded", Location = new Point(12, 44), AutoSize = true };
            shearGroupBox.Controls.Add(ThreadedRadioButton);
            shearGroupBox.Controls.Add(UnthreadedRadioButton);

            weldsGroupBox = new GroupBox { Text = "Welds", Location = new Point(316, 176), Size = new Size(300, 104) };
            AddLabel(weldsGroupBox, "Weld type", 12, 20);
            weldTypeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(150, 20), Size = new Size(130, 21) };
            weldTypeComboBox.Items.AddRange(new object[] { "Groove", "Fillet" });
            AddLabel(weldsGroupBox, "Thickness a", 12, 46);
            thickAEditBox = new REXEditBox { DataType = EControlType.Double, Location = new Point(150, 46), Size = new Size(130, 20) };
            AddLabel(weldsGroupBox, "Thickness b", 12, 72);
            thickBEditBox = new REXEditBox { DataType = EControlType.Double, Location = new Point(150, 72), Size = new Size(130, 20) };
            weldsGroupBox.Controls.Add(weldTypeComboBox);
            weldsGroupBox.Controls.Add(thickAEditBox);
            weldsGroupBox.Controls.Add(thickBEditBox);

            Controls.Add(hBoltsGroupBox);
            Controls.Add(vBoltsGroupBox);
            Controls.Add(shearGroupBox);
            Controls.Add(weldsGroupBox);
            Name = "UsrCtrlPlateConnectors";
            Size = new Size(630, 290);
            VisibleChanged += new EventHandler(UsrCtrlPlateConnectors_VisibleChanged);
        }
    }
}
