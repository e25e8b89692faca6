using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;
using System.Collections.Generic;
using System.Linq;
using REX.Mathematics;

namespace REX.DSteelConnGussTruss.Resources.Dialogs
{
    public partial class UsrCtrlBoltsFull : REXExtensionControl
    {
        REX.DSteelConnGuss.Data m_Data;
        REXDFM dfm;  // local DFM
        REX.DSteelConnGuss.Data.PlateBoltsParams m_Bolts;
        private bool onSetDialogFlag;
        private bool onSetingControlsFlag;

        public UsrCtrlBoltsFull(REXExtension Ext): base(Ext)
        {
            InitializeComponent();
        }

        public UsrCtrlBoltsFull()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before SetLayout and SetDialog. The event handlers write into m_Bolts
        /// immediately, not only in SetData.
        /// </summary>
        public void SetParameters(REXExtension Ext, REX.DSteelConnGuss.Data data, REX.DSteelConnGuss.Data.PlateBoltsParams bolts)
        {
            this.ThisExtension = Ext;
            dfm = Ext.DFM;
            m_Data = data;
            m_Bolts = bolts;
        }
        /// <summary>
        ///  Fills layout details, like combo boxes values or specifies unit boxes to be used in DFM.
        /// </summary>
        public void SetLayout()
        {
            // Set Combo Box Lists
            ClassComboBox.Items.Clear();
            DiameterComboBox.Items.Clear();
            if (m_Data.globalParams.boltsClassVector != null)
            {
                ClassComboBox.Items.AddRange(m_Data.globalParams.boltsClassVector);
            }
            if (m_Data.globalParams.boltsDimensionNamesVector != null)
            {
                DiameterComboBox.Items.AddRange(m_Data.globalParams.boltsDimensionNamesVector);
            }

            // DFM
            dfm = this.ThisExtension.DFM;

            // Specify Control boxes unit types
            dfm.AddUnitObject(e1EditBox, EUnitType.UT_Length_Additional, 1);
            dfm.AddUnitObject(e2EditBox, EUnitType.UT_Length_Additional, 1);
            dfm.AddUnitObject(nbEditBox, EUnitType.UT_Count, 1);
            dfm.AddUnitObject(ppEditBox, EUnitType.UT_Length_Additional, 1);

            // restrict minimal value of edit boxes
            dfm.SetBaseMinValue(e1EditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(e2EditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(nbEditBox, true, 1);
            dfm.SetBaseMinValue(ppEditBox, true, 0.000000000001);
        }

        /// <summary>
        ///  Fills dialog values by actual parameters.
        /// </summary>
        public void SetDialog()
        {
            // Keeps the SelectedIndexChanged handlers from writing to m_Bolts while the combos are
            // set from it.
            onSetDialogFlag = true;
            // Set control edit boxes values to database  (here will control use unit system)

            dfm.SetDataBase(e1EditBox, m_Bolts.e1);
            dfm.SetDataBase(e2EditBox, m_Bolts.e2);
            dfm.SetDataBase(nbEditBox, m_Bolts.nb);

            // Spacings are entered as one list split by the culture's list separator.
            ppEditBox.ComplexSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;    // separator in list
            ppEditBox.ComplexSpaceSeparator = true;
            ppEditBox.ComplexUnitOnEnd = true;  // show unit only on end
            dfm.SetComplexDataBase(ppEditBox, m_Bolts.pp);

            // Set ComboBoxes selected item (dialog must contain a list)         

            if (m_Data.globalParams.boltsClassVector != null)
            {
                ClassComboBox.SelectedItem = m_Bolts.className;
            }
            // Falls back to the first item when the stored value is not in the list.
            if (ClassComboBox.Items.Count > 0 && ClassComboBox.SelectedIndex < 0) ClassComboBox.SelectedIndex = 0;

            if (m_Data.globalParams.boltsDimensionNamesVector != null)
            {
                // diam_idx must be a valid index into the diameter list.
                DiameterComboBox.SelectedIndex = m_Bolts.diam_idx;
            }
            if (DiameterComboBox.Items.Count > 0 && DiameterComboBox.SelectedIndex < 0) DiameterComboBox.SelectedIndex = 0;

            onSetDialogFlag = false;
        }

        /// <summary>
        ///  Gets new values from dialog and sets to actual parameters.
        /// </summary>
        public void SetData()
        {
            // Get combo value
            if (ClassComboBox.SelectedItem != null)
            {
                m_Bolts.className = ClassComboBox.Text;
                m_Bolts.class_idx = ClassComboBox.SelectedIndex;
            }
            if (DiameterComboBox.SelectedIndex > -1)
            {
                m_Bolts.diam_idx = DiameterComboBox.SelectedIndex;
                // boltsDimensionsVector is read at the same index as the names list, so both lists
                // must stay aligned.
                m_Bolts.diameter = m_Data.globalParams.boltsDimensionsVector[m_Bolts.diam_idx];
            }

            // Get control values
            m_Bolts.e1 = dfm.GetDataBase(e1EditBox);
            m_Bolts.e2 = dfm.GetDataBase(e2EditBox);
            m_Bolts.nb = (int)dfm.GetDataBase(nbEditBox);
            m_Bolts.pp = dfm.GetComplexDataBase(ppEditBox);
        }

        /// <summary>
        /// Controls Edit Boxes enabling to fit bolts values.
        /// </summary>
        /// <param name="enabled"></param>
        public void BoltsFitControls(bool enabled)
        {
            // Only edit boxes placed directly on this control are affected. When disabled, their
            // shown values are cleared instead of kept.
            foreach (Control item in this.Controls)
            {
                if (item is REXEditBox)
                {
                    (item as REXEditBox).OnDisableAction = enabled ? EOnDisable.AllowValue : EOnDisable.Clear;
                    (item as REXEditBox).Enabled = enabled;
                }
            }
            // Bolt class and diameter comboboxes
            onSetingControlsFlag = true;
            if (m_Bolts.className != null) ClassComboBox.SelectedItem = enabled ? m_Bolts.className : null;
            DiameterComboBox.SelectedIndex = enabled ? m_Bolts.diam_idx : -1;
            onSetingControlsFlag = false;
        }

        private void DiameterComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (onSetDialogFlag) return;
            if (onSetingControlsFlag) return;   //child control is setting programatically
            if (DiameterComboBox.SelectedIndex > -1)
            {
                m_Bolts.diam_idx = DiameterComboBox.SelectedIndex;
            }
        }

        private void ClassComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (onSetDialogFlag) return;
            if (onSetingControlsFlag) return;   //child control is setting programatically
            if (ClassComboBox.SelectedItem != null)
            {
                m_Bolts.class_idx = ClassComboBox.SelectedIndex;
                m_Bolts.className = ClassComboBox.Text;
            }
        }

        /// <summary>
        /// Rebuilds the spacing box to hold nb - 1 spacings, one between each pair of adjacent
        /// bolts. Existing spacings are kept and missing ones repeat the last stored spacing, or 60 mm
        /// if none is stored. With pp = [50, 70] and nb = 5 the box shows 50; 70; 70; 70. With nb =
        /// 1 it shows an empty list. Only the box changes here; m_Bolts.pp is not touched.
        /// </summary>
        private void nbEditBox_Leave(object sender, System.EventArgs e)
        {
            var pp = new List<double>();
            int nb = (int)dfm.GetDataBase(nbEditBox);
            double ppdef = m_Bolts.pp.Count > 0 ? m_Bolts.pp[m_Bolts.pp.Count - 1] : 0.06;
            for (int i = 0; i < nb - 1; i++)
            {
                pp.Add(i < m_Bolts.pp.Count ? m_Bolts.pp[i] : ppdef);
            }

            dfm.SetComplexDataBase(ppEditBox, pp);
        }

        private void ppEditBox_Leave(object sender, System.EventArgs e)
        {
            var pp = dfm.GetComplexDataBase(ppEditBox);
            int nb = (int)dfm.GetDataBase(nbEditBox);
            // The fallback must be read before the Clear below, so padding repeats the previously
            // stored last spacing.
            double ppdef = m_Bolts.pp.Count > 0 ? m_Bolts.pp[m_Bolts.pp.Count - 1] : 0.06;
            m_Bolts.pp.Clear();
            for (int i = 0; i < nb - 1; i++)
            {
                m_Bolts.pp.Add(i < pp.Count ? pp[i] : ppdef);
            }

            // Writes the trimmed or padded list back, so the box always shows exactly nb - 1
            // spacings.
            nbEditBox_Leave(nbEditBox, e);
        }
    }
}
