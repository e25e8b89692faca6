/*
 * Edits the bolt and weld parameters of one connector, moving values between a
 * DSteelConnGuss.Data.ConnectorParams instance and the dialog controls. SetParameters must run
 * first, because it stores the data, the connector and the DFM that every other method uses.
 * SetLayout then fills the combos and registers the edit boxes with units, SetDialog pushes
 * connector values into the controls, and SetData reads them back. Two flags make the change
 * handlers return early while the code itself sets selections, so those programmatic changes are
 * not written into the connector. SetProperControls enables the bolt group or the weld group, and
 * UpdateRows and the Leave handlers keep the spacing list at nb - 1 entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DSteelConnGussComponents
{
    /// <summary>
    /// Extension control for DSteelConnGuss (being part of DSteel Connection Module) for input parameters related to connectors (bolts and welds).
    /// </summary>
    public partial class UsrCtrlConnectors : REXExtensionControl
    {
        /// <summary>
        /// m_Data supplies the global parameters (code, bolt vectors, shear portion). m_Connector
        /// is the connector being edited, and it is changed in place by SetData and by several
        /// event handlers.
        /// </summary>
        DSteelConnGuss.Data m_Data;
        REXDFM dfm;
        DSteelConnGuss.Data.ConnectorParams m_Connector;

        /// <summary>
        /// While true, these flags make the check box and combo handlers return at once; they are
        /// raised around code that sets controls programmatically.
        /// </summary>
        bool onSetDialogFlag;
        bool onSetingControlsFlag;

        public UsrCtrlConnectors()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets parameters during initial connection of Extension DLLs. Basic functions, explained in REX Programmer Guide, are called here. Please consult it.
        /// </summary>
        /// <param name="Ext">Connection to Extension object, as and interface from C-API.</param>
        /// <param name="connector">Instance of object to link to.</param>
        /// <param name="data">Data to connect to.</param>
        public void SetParameters(REXExtension Ext, DSteelConnGuss.Data.ConnectorParams connector, DSteelConnGuss.Data data)
        {
            m_Data = data;
            m_Connector = connector;
            // ThisExtension belongs to the base class, and dfm is taken from it, so SetLayout,
            // SetDialog and SetData need this call to have run first.
            ThisExtension = Ext;
            dfm = ThisExtension.DFM;
        }

        /// <summary>
        /// Sets layout during initial window load. Layout cannot be changed in run mode.
        /// </summary>
        public void SetLayout()
        {
            // Clearing first keeps repeated calls from duplicating items. SetData maps
            // SelectedIndex back into boltsClassVector and boltsDimensionsVector, so the combo
            // items must keep the order of those vectors.
            classCombo.Items.Clear();
            diameterCombo.Items.Clear();
            classCombo.Items.AddRange(m_Data.globalParams.boltsClassVector);
            diameterCombo.Items.AddRange(m_Data.globalParams.boltsDimensionNamesVector);

            dfm.AddUnitObject(nbEditBox, EUnitType.Dimensionless);
            dfm.AddUnitObject(e1EditBox, EUnitType.Dimension);
            dfm.AddUnitObject(aEditBox, EUnitType.Dimension);
            dfm.AddUnitObject(bEditBox, EUnitType.Dimension);
            dfm.AddUnitObject(SpacingEditBox, EUnitType.Dimension);
            dfm.AddUnitObject(e2EditBox, EUnitType.Dimension);
            dfm.AddUnitObject(l1EditBox, EUnitType.Dimension);
            dfm.AddUnitObject(l2EditBox, EUnitType.Dimension);
            // nb is limited through the DFM to a base range of 1 to 1000.
            dfm.SetBaseMinValue(nbEditBox, true, 1);
            dfm.SetBaseMaxValue(nbEditBox, true, 1000);
        }

        /// <summary>
        /// Sets dialog based on Connector instance. Method is called through DFM in part "Controls Connection". Called whenever definition changes.
        /// </summary>
        public void SetDialog()
        {
            // Raised so that the SelectedIndexChanged and CheckedChanged events fired by the
            // assignments below do not write back into m_Connector.
            onSetDialogFlag = true;
            // If cls matches no item, the combo may end up with no selection, which the next check
            // covers by falling back to the first class.
            if(m_Connector.cls != null)
                classCombo.SelectedItem = m_Connector.cls;
            if (classCombo.Items.Count > 0 && classCombo.SelectedIndex < 0)
                classCombo.SelectedIndex = 0;

            // A stored diam_idx is used only when it is below the item count; otherwise the first
            // diameter is selected, provided the list is not empty.
            if (diameterCombo.Items.Count > m_Connector.diam_idx)
                diameterCombo.SelectedIndex = m_Connector.diam_idx;
            if (diameterCombo.Items.Count > 0 && diameterCombo.SelectedIndex < 0)
                diameterCombo.SelectedIndex = 0;

            dfm.SetDataBase(nbEditBox, m_Connector.nb);
            dfm.SetDataBase(e1EditBox, m_Connector.e1);
            dfm.SetDataBase(aEditBox, m_Connector.a);
            dfm.SetDataBase(bEditBox, m_Connector.b);
            hasBWeldCheckBox.Checked = m_Connector.b_weld_exist;
            dfm.SetComplexDataBase(SpacingEditBox, m_Connector.spacing);

            EnableWelds(m_Connector.b_weld_exist);

            dfm.SetDataBase(e2EditBox, m_Connector.e2);
            dfm.SetDataBase(l1EditBox, m_Connector.l1);
            dfm.SetDataBase(l2EditBox, m_Connector.l2);

            // The four EURO2004 variants and PN03200 count as European; the same test is repeated
            // in SetProperControls, so both must be changed together.
            bool isEuro = m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.EURO2004 || m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_POL || m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_FRA || m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_SWE || m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.PN03200;

            l1EditBox.Visible = isEuro;
            l2EditBox.Visible = isEuro;
            l1Label.Visible = isEuro;
            l2Label.Visible = isEuro;


            hasBWeldCheckBox.Visible = isEuro;

            // When one shear portion applies to all connectors the radio buttons are locked, but
            // the connector's own value still chooses which one is checked, and any value other
            // than unthreaded checks Threaded.
            UnthreadedRadioButton.Enabled = !m_Data.globalParams.isAllShearPortion;
            ThreadedRadioButton.Enabled = !m_Data.globalParams.isAllShearPortion;
            if(m_Connector.shearPortion == DSteelConnGuss.Data.ShearPortionType.unthreaded)
                UnthreadedRadioButton.Checked = true;
            else
                ThreadedRadioButton.Checked = true;

            onSetDialogFlag = false;
        }

        /// <summary>
        /// Sets related data from dialog. Method is called through DFM in part "Controls Connection".
        /// </summary>
        public void SetData()
        {
            // With no diameter selected, the stored diam_idx is kept and is still used to look up
            // the diameter.
            if (diameterCombo.SelectedIndex > -1)
                m_Connector.diam_idx = diameterCombo.SelectedIndex;
            if (m_Connector.diam_idx >=0)
                m_Connector.diameter = m_Data.globalParams.boltsDimensionsVector[m_Connector.diam_idx];
            if (classCombo.SelectedIndex > -1 && classCombo.SelectedItem != null)
            {
                m_Connector.class_idx = classCombo.SelectedIndex;
                m_Connector.cls = m_Data.globalParams.boltsClassVector[m_Connector.class_idx];
            }

            // The cast truncates, so a base value of 3.7 gives 3 bolts.
            m_Connector.nb = (int)dfm.GetDataBase(nbEditBox);
            m_Connector.e1 = dfm.GetDataBase(e1EditBox);
            m_Connector.a = dfm.GetDataBase(aEditBox);
            m_Connector.b = dfm.GetDataBase(bEditBox);
            m_Connector.e2 = dfm.GetDataBase(e2EditBox);
            m_Connector.l1 = dfm.GetDataBase(l1EditBox);
            m_Connector.l2 = dfm.GetDataBase(l2EditBox);

            m_Connector.spacing = dfm.GetComplexDataBase(SpacingEditBox);
            // Must follow the reads of nb and spacing: it resizes the spacing just read to the new
            // nb and writes the result back to the box.
            UpdateRows();

            m_Connector.b_weld_exist = hasBWeldCheckBox.Checked;

            // The global shear portion overrides whichever radio button is checked.
            if (m_Data.globalParams.isAllShearPortion)
                m_Connector.shearPortion = m_Data.globalParams.allShearPortion;
            else
                m_Connector.shearPortion = UnthreadedRadioButton.Checked
                    ? DSteelConnGuss.Data.ShearPortionType.unthreaded
                    : DSteelConnGuss.Data.ShearPortionType.threaded;
        }

        void UpdateRows()
        {
            // The result is built in a separate list because m_Connector.spacing is still read
            // while it is filled; the connector's list is then cleared and refilled in place
            // rather than replaced.
            List<double> spacings = new List<double>();

            int nb = m_Connector.nb;
            // The spacing list always holds nb - 1 gaps. Missing gaps repeat the last stored gap,
            // or 60 mm (0.06 in base units) when none is stored, and extra gaps are dropped. For example, nb = 4 with
            // spacing [70] gives [70, 70, 70], and nb = 2 with [50, 60] gives [50]. An nb of 1 or
            // less gives an empty list.
            double padSpacing = m_Connector.spacing.Count > 0 ? m_Connector.spacing[m_Connector.spacing.Count - 1] : 0.06;
            for (int i = 0; i < nb - 1; i++)
                spacings.Add( i < m_Connector.spacing.Count ? m_Connector.spacing[i] : padSpacing );

            m_Connector.spacing.Clear();
            for (int i = 0; i < nb - 1; i++)
                m_Connector.spacing.Add(spacings[i]);

            dfm.SetComplexDataBase(SpacingEditBox, spacings);
        }

        /// <summary>
        /// With conExist, exactly one group is enabled (bolts if isBolt, welds otherwise), and with
        /// no connector both are disabled. isContinuous disables e1 for bolts and, for European
        /// codes, the b weld option.
        /// </summary>
        public void SetProperControls(bool conExist, bool isBolt, bool isContinuous)
        {
            bool isEuro = m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.EURO2004 || m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_POL || m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_FRA || m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_SWE || m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.PN03200;
            bool isAISC = !isEuro;

            bool enableBolts = false;
            bool enableWelds = false;
            if(conExist)
            {
                enableBolts = isBolt;
                enableWelds = !isBolt;
            }

            boltsGroupBox.Enabled = enableBolts;

            foreach (Control control in boltsGroupBox.Controls)
            {
                if (control is REXEditBox)
                {
                    (control as REXEditBox).OnDisableAction = enableBolts ? EOnDisable.Normal : EOnDisable.Disable;
                    (control as REXEditBox).Enabled = enableBolts;
                }
            }

            // The flag stops the combo handlers from copying the cleared selection into the
            // connector, so disabling bolts leaves cls and diam_idx unchanged.
            onSetingControlsFlag = true;
            // Reset because of the available diameters
            if(m_Connector.cls != null)
                classCombo.SelectedItem = enableBolts ? m_Connector.cls : null;
            // The combo shows diam_idx only when bolts are enabled and the index is in range;
            // otherwise it shows -1, meaning no selection.
            diameterCombo.SelectedIndex = enableBolts? diameterCombo.Items.Count > m_Connector.diam_idx? m_Connector.diam_idx:-1 : -1;
            onSetingControlsFlag = false;

            weldsGroupBox.Enabled = enableWelds;

            foreach (Control control in weldsGroupBox.Controls)
            {
                if (control is REXEditBox)
                {
                    (control as REXEditBox).OnDisableAction = enableWelds ? EOnDisable.Normal : EOnDisable.Disable;
                    (control as REXEditBox).Enabled = enableWelds;
                }
            }

            if (enableWelds)
            {
                // Every non-European code forces the b weld on. Checking the box fires
                // hasBWeldCheckBox_CheckedChanged, which sets b_weld_exist to true unless
                // SetDialog is running.
                if (isAISC)
                {
                    hasBWeldCheckBox.Checked = true;
                    bEditBox.Enabled = true;
                }
                else
                {
                    // For European codes a continuous connection disables the b weld check box,
                    // and the b box is enabled only when the connection is not continuous and a b
                    // weld exists.
                    hasBWeldCheckBox.Enabled = !isContinuous;
                    bEditBox.Enabled = !isContinuous && m_Connector.b_weld_exist;
                    bEditBox.OnDisableAction = !isContinuous && m_Connector.b_weld_exist ? EOnDisable.Normal : EOnDisable.Disable;
                }
            }

            if(enableBolts)
            {
                e1EditBox.Enabled = !isContinuous;
                e1EditBox.OnDisableAction = !isContinuous ? EOnDisable.Normal : EOnDisable.Disable;
            }
        }

        /// <summary>
        /// Changes only the b box, and does nothing while SetDialog is running.
        /// </summary>
        void EnableWelds(bool enable)
        {
            if (onSetDialogFlag)
                return;

            bEditBox.Enabled = enable;
            bEditBox.OnDisableAction = enable ? EOnDisable.Normal : EOnDisable.Disable;
        }

        private void hasBWeldCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag)
                return;

            CheckBox cb = sender as CheckBox;
            // The check state reaches the connector at once, before any SetData call.
            m_Connector.b_weld_exist = cb.Checked;
            EnableWelds(m_Connector.b_weld_exist);
        }

        private void classCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag)
                return; 
            if (onSetingControlsFlag)
                return;

            // A class change is stored immediately; a null selection, as SetProperControls
            // produces, is ignored.
            if (classCombo.SelectedItem != null)
            {
                m_Connector.class_idx = classCombo.SelectedIndex;
                m_Connector.cls = m_Data.globalParams.boltsClassVector[m_Connector.class_idx];
            }
        }

        private void diameterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag)
                return;
            if (onSetingControlsFlag)
                return;
            if (diameterCombo.SelectedIndex > -1)
                m_Connector.diam_idx = diameterCombo.SelectedIndex;
        }

        /// <summary>
        /// Runs when focus leaves the nb box and is also called from SpacingEditBox_Leave. For
        /// example, nb = 3 with a stored [50] displays [50, 50].
        /// </summary>
        private void nbEditBox_Leave(object sender, EventArgs e)
        {
            List<double> spacings = new List<double>();

            // This only refreshes the spacing box to nb - 1 gaps, padded as in UpdateRows.
            // m_Connector.spacing is left unchanged. The count is read through the DFM and a
            // fractional one is truncated, as SetData does.
            int nb = (int)dfm.GetDataBase(nbEditBox);
            double padSpacing = m_Connector.spacing.Count > 0 ? m_Connector.spacing[m_Connector.spacing.Count - 1] : 0.06;
            for (int i = 0; i < nb - 1; i++)
                spacings.Add(i < m_Connector.spacing.Count ? m_Connector.spacing[i] : padSpacing);

            dfm.SetComplexDataBase(SpacingEditBox, spacings);
        }

        /// <summary>
        /// Copies the typed gaps into the connector, resized to nb - 1. For example, nb = 4, stored
        /// [70] and typed [50] gives padSpacing 70 and then [50, 70, 70].
        /// </summary>
        private void SpacingEditBox_Leave(object sender, EventArgs e)
        {
            List<double> spacings = dfm.GetComplexDataBase(SpacingEditBox);

            int nb = (int)dfm.GetDataBase(nbEditBox);
            // padSpacing must be read before the Clear below, because it comes from the
            // connector's previous last gap.
            double padSpacing = m_Connector.spacing.Count > 0 ? m_Connector.spacing[m_Connector.spacing.Count - 1] : 0.06;
            m_Connector.spacing.Clear();
            for (int i = 0; i < nb - 1; i++)
                m_Connector.spacing.Add(i < spacings.Count ? spacings[i] : padSpacing);

            // The box is then redrawn from the list just stored, so it shows the padded or trimmed
            // result.
            nbEditBox_Leave(nbEditBox, e);
        }

        private void UsrCtrlConnectors_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged can fire before SetParameters has supplied m_Data.
            if (m_Data == null)
                return;
            if (Visible)
            {
                // Each time the control is shown, the radio buttons are made to match the current
                // global shear portion settings.
                if (m_Data.globalParams.isAllShearPortion)
                {
                    if (m_Data.globalParams.allShearPortion == DSteelConnGuss.Data.ShearPortionType.unthreaded)
                        UnthreadedRadioButton.Checked = true;
                    if (m_Data.globalParams.allShearPortion == DSteelConnGuss.Data.ShearPortionType.threaded)
                        ThreadedRadioButton.Checked = true;
                }

                UnthreadedRadioButton.Enabled = !m_Data.globalParams.isAllShearPortion;
                ThreadedRadioButton.Enabled = !m_Data.globalParams.isAllShearPortion;
            }
        }
    }
}
