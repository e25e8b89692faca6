/*
 * Edits the gusset-plate settings of a connection. The host calls SetParameters first to hand over
 * the data, the picture names and the resource manager. It then calls SetLayout to register the
 * fourteen length edit boxes with the unit manager, and SetDialog to copy the stored values into
 * the controls. SetData copies the edited values back. The picture combo lists two bolted or three
 * or four welded layouts, and its selected index encodes profilePosition and, for welded plates,
 * isPlateToMainCorner. A flag raised during SetDialog stops the radio-button and combo handlers
 * from writing back while the controls are being filled.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.DSteelConnGuss;
using REX.Mathematics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace REX.DSteelConnGussComponents {
    /// <summary>
    /// Class user control connection library DSteelConnGuss - Plates gusset
    /// </summary>
    public class UsrCtrlPlate : REXExtensionControl {
        #region Fields

        private Data m_Data; //!< library DSteelConnGuss data
        /// <summary>
        /// Taken from Ext.DFM in SetParameters, so it is null until then; every length edit box is
        /// registered, written and read through it.
        /// </summary>
        private REXDFM dfm; //!< DataFlowManager object
        // Alias
        private Data.PlateParams m_Plate; //!< gusset plate data
        /// <summary>
        /// Picture resource names for typeComboBox: entries 0 and 1 are used for bolted plates, 2
        /// to 5 for welded ones.
        /// </summary>
        private string[] m_Combos; //!< type bitmaps list
        private ResourceManager m_ResourceManager; //!< provides access to culture-specific resources
        /// <summary>
        /// True only while SetDialog runs; the radio-button and type-combo handlers return early
        /// when it is set, but rowsCheckBox_CheckedChanged does not check it.
        /// </summary>
        private bool onSetDialog; //!< determines the method will be executed while control values are set
        #endregion

        #region Constructors, destructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public UsrCtrlPlate() {
            // Creates every child control, so typeComboBox is null before this call.
            InitializeComponent();
            typeComboBox.AdjustToCurrentResolution();
        }

        #endregion

        #region Set parameters of User control

        /// <summary>
        /// Set parameters of User control
        /// </summary>
        /// <param name="Ext">Extension instance</param>
        /// <param name="data">References to the different parts of the component</param>
        /// <param name="img">Connection type bitmaps list</param>
        /// <param name="combos">Plate type bitmaps list</param>
        /// <param name="resourceManager">Provides access to culture-specific resources</param>
        public void SetParameters(REXExtension Ext, Data data, string[] img, string[] combos, ResourceManager resourceManager) {
            // m_Plate is read from m_Data.gussetPlate only here, so this method must run before
            // SetLayout, SetDialog or SetData.
            ThisExtension = Ext; dfm = Ext.DFM; m_Data = data; m_Plate = m_Data.gussetPlate; // Data
            // img must hold at least three names, one per connection type; any other
            // connectionType value leaves the picture box unchanged.
            switch (m_Data.globalParams.connectionType) { // setting the control box image
                case Data.GlobalParams.ConnectionType.simple: pictureBox.Image = (Bitmap)resourceManager.GetObject(img[0]); break;
                case Data.GlobalParams.ConnectionType.cross: pictureBox.Image = (Bitmap)resourceManager.GetObject(img[1]); break;
                case Data.GlobalParams.ConnectionType.flange: pictureBox.Image = (Bitmap)resourceManager.GetObject(img[2]); break;
            }
            // Both are read only later by SetComboBitmaps when it loads the combo pictures.
            m_Combos = combos; m_ResourceManager = resourceManager; // points to the image collection
        }
        #endregion

        #region Methods

        /// <summary>
        /// Perform the Layout of Control
        /// </summary>
        public void SetLayout() {
            REXTools.UpdateUnitName(ThisExtension, this);
            // Sets units Object Data
            dfm.AddUnitObject(lpEditBox, EUnitType.UT_LENGTH, 1); dfm.AddUnitObject(hpEditBox, EUnitType.UT_LENGTH, 1); dfm.AddUnitObject(tpEditBox, EUnitType.UT_LENGTH, 1);
            // Registers each box as a length so that SetDataBase and GetDataBase work in base
            // units; this must happen before SetDialog fills the boxes.
            dfm.AddUnitObject(h1EditBox, EUnitType.UT_LENGTH, 1); dfm.AddUnitObject(v1EditBox, EUnitType.UT_LENGTH, 1);
            dfm.AddUnitObject(h2EditBox, EUnitType.UT_LENGTH, 1); dfm.AddUnitObject(v2EditBox, EUnitType.UT_LENGTH, 1);
            dfm.AddUnitObject(v4EditBox, EUnitType.UT_LENGTH, 1); dfm.AddUnitObject(h4EditBox, EUnitType.UT_LENGTH, 1);
            dfm.AddUnitObject(v3EditBox, EUnitType.UT_LENGTH, 1); dfm.AddUnitObject(h3EditBox, EUnitType.UT_LENGTH, 1);
            dfm.AddUnitObject(ehEditBox, EUnitType.UT_LENGTH, 1); dfm.AddUnitObject(evEditBox, EUnitType.UT_LENGTH, 1); dfm.AddUnitObject(e0EditBox, EUnitType.UT_LENGTH, 1);
            // lp, hp and tp get a lower bound of 1e-12 in base units, just above zero, while the
            // other eleven boxes get 0.
            dfm.SetBaseMinValue(lpEditBox, true, 1e-12); dfm.SetBaseMinValue(hpEditBox, true, 1e-12); dfm.SetBaseMinValue(tpEditBox, true, 1e-12);
            dfm.SetBaseMinValue(h1EditBox, true, 0.0); dfm.SetBaseMinValue(v1EditBox, true, 0.0);
            dfm.SetBaseMinValue(h2EditBox, true, 0.0); dfm.SetBaseMinValue(v2EditBox, true, 0.0);
            dfm.SetBaseMinValue(v4EditBox, true, 0.0); dfm.SetBaseMinValue(h4EditBox, true, 0.0);
            dfm.SetBaseMinValue(v3EditBox, true, 0.0); dfm.SetBaseMinValue(h3EditBox, true, 0.0);
            dfm.SetBaseMinValue(ehEditBox, true, 0.0); dfm.SetBaseMinValue(evEditBox, true, 0.0);
            dfm.SetBaseMinValue(e0EditBox, true, 0.0);
            // SetDialog selects m_Plate.materialName by matching it against these entries, and
            // SetData reads back the shown text.
            MaterialComboBox.Items.AddRange(m_Data.globalParams.availableMaterials);
            // The handler body is empty, so leaving a unit box triggers nothing in this control.
            dfm.ControlUnitObjectLostFocus += new REXDFM.EventHandlerLost(dfm_ControlUnitObjectLostFocus);
        }

        /// <summary>
        /// Set the control with the current project data
        /// </summary>
        public void SetDialog() {
            // Raised before any control is touched: assigning Checked and SelectedIndex below
            // fires BoltedRadioButton_CheckedChanged and typeComboBox_SelectedIndexChanged, which
            // would otherwise write half-loaded control state back into m_Plate and rebuild the
            // combo.
            onSetDialog = true;
            // getting the relevant parameters for dialogue
            bool simple_connection = m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.simple;
            bool flange_connection = m_Data.globalParams.connectionType == Data.GlobalParams.ConnectionType.flange;
            // Setting the control elements
            dfm.SetDataBase(lpEditBox, m_Plate.lp); dfm.SetDataBase(hpEditBox, m_Plate.hp); dfm.SetDataBase(tpEditBox, m_Plate.tp);
            dfm.SetDataBase(h1EditBox, m_Plate.h1); dfm.SetDataBase(v1EditBox, m_Plate.v1);
            dfm.SetDataBase(h2EditBox, m_Plate.h2); dfm.SetDataBase(v2EditBox, m_Plate.v2);
            dfm.SetDataBase(v4EditBox, m_Plate.v4); dfm.SetDataBase(h4EditBox, m_Plate.h4);
            dfm.SetDataBase(v3EditBox, m_Plate.v3); dfm.SetDataBase(h3EditBox, m_Plate.h3);
            dfm.SetDataBase(ehEditBox, m_Plate.eh); dfm.SetDataBase(evEditBox, m_Plate.ev); dfm.SetDataBase(e0EditBox, m_Plate.e0);
            MaterialComboBox.SelectedItem = m_Plate.materialName;
            // Controls for the simple connection
            plate2constructionGroupBox.Visible = simple_connection;
            // The fixing-type radio buttons and pictures apply only to simple connections; for
            // cross and flange the group box and combo stay hidden and the combo is not rebuilt.
            if (simple_connection) { // If it is a simple connection
                SetComboBitmaps();
                BoltedRadioButton.Checked = m_Plate.fixType == Data.FixTypeParams.bolted; WeldedRadioButton.Checked = m_Plate.fixType == Data.FixTypeParams.welded;
            }
            typeComboBox.Visible = simple_connection;
            // The e0 box and its labels are shown only for flange connections.
            e0DescriptionLabel.Visible = flange_connection; e0label.Visible = flange_connection; e0EditBox.Visible = flange_connection;
            // rowsCheckBox is hidden in every case, so its handler runs only when Checked is
            // changed in code.
            rowsCheckBox.Visible = false;
            onSetDialog = false;
        }

        /// <summary>
        /// Save control values into the project.
        /// </summary>
        public void SetData() {
            // Reads back in base units, the reverse of the SetDataBase calls in SetDialog.
            m_Plate.lp = dfm.GetDataBase(lpEditBox); m_Plate.hp = dfm.GetDataBase(hpEditBox); m_Plate.tp = dfm.GetDataBase(tpEditBox);
            m_Plate.h1 = dfm.GetDataBase(h1EditBox); m_Plate.v1 = dfm.GetDataBase(v1EditBox);
            m_Plate.h2 = dfm.GetDataBase(h2EditBox); m_Plate.v2 = dfm.GetDataBase(v2EditBox);
            m_Plate.v4 = dfm.GetDataBase(v4EditBox); m_Plate.h4 = dfm.GetDataBase(h4EditBox);
            m_Plate.v3 = dfm.GetDataBase(v3EditBox); m_Plate.h3 = dfm.GetDataBase(h3EditBox);
            m_Plate.eh = dfm.GetDataBase(ehEditBox); m_Plate.ev = dfm.GetDataBase(evEditBox); m_Plate.e0 = dfm.GetDataBase(e0EditBox);
            m_Plate.materialName = MaterialComboBox.Text;
            // Only BoltedRadioButton is consulted, so a plate with neither button checked is
            // stored as welded.
            m_Plate.fixType = (BoltedRadioButton.Checked) ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            // Bolted: index 0 means vertical, and any other index, including -1 for no selection,
            // means diagonal.
            if (m_Plate.fixType == Data.FixTypeParams.bolted) {
                m_Plate.profilePosition = (typeComboBox.SelectedIndex == 0) ?
                    Data.PlateParams.ProfilePosition.vertical : Data.PlateParams.ProfilePosition.diagonal;
            } else {
                // Welded: each index sets both isPlateToMainCorner and profilePosition; for
                // example, index 3 gives false and diagonal. An index outside 0 to 3 leaves both
                // unchanged. This mapping matches typeComboBox_SelectedIndexChanged and is
                // reversed in SetComboBitmaps, so all three must change together.
                switch (typeComboBox.SelectedIndex) {
                    case 0: m_Data.plateConnectors.isPlateToMainCorner = true; m_Plate.profilePosition = Data.PlateParams.ProfilePosition.vertical; break;
                    case 1: m_Data.plateConnectors.isPlateToMainCorner = false; m_Plate.profilePosition = Data.PlateParams.ProfilePosition.vertical; break;
                    case 2: m_Data.plateConnectors.isPlateToMainCorner = true; m_Plate.profilePosition = Data.PlateParams.ProfilePosition.diagonal; break;
                    case 3: m_Data.plateConnectors.isPlateToMainCorner = false; m_Plate.profilePosition = Data.PlateParams.ProfilePosition.diagonal; break;
                }
            }
            // Resets the guard flag; SetData does not raise it itself.
            onSetDialog = false;
        }

        /// <summary>
        /// Set the images in the bitmaps configuration
        /// </summary>
        private void SetComboBitmaps() {
            // Items and images are cleared before refilling, so each ImageComboItem is created
            // with the position of the image added alongside it. The 55-pixel size applies to
            // every picture.
            typeComboBox.Items.Clear(); typeComboBox.ImageList.Images.Clear(); typeComboBox.ImageList.ImageSize = new Size(55, 55);
            switch (m_Plate.fixType) { // bitmap images
                case Data.FixTypeParams.bolted:
                    // Bolted plates offer two pictures, m_Combos[0] for vertical and m_Combos[1]
                    // for diagonal.
                    typeComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[0]));
                    typeComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[1]));
                    typeComboBox.Items.Add(new ImageComboItem(0)); typeComboBox.Items.Add(new ImageComboItem(1));
                    break;
                case Data.FixTypeParams.welded:
                    // Codes CM66 and EURO get a fourth welded picture, m_Combos[5]; other codes
                    // show only three items, so index 3 does not exist for them.
                    if (m_Data.globalParams.code == Data.JointCodeNumber.CM66 || m_Data.globalParams.code == Data.JointCodeNumber.EURO) {
                        typeComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[2]));
                        typeComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[3]));
                        typeComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[4]));
                        typeComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[5]));
                        typeComboBox.Items.Add(new ImageComboItem(0)); typeComboBox.Items.Add(new ImageComboItem(1));
                        typeComboBox.Items.Add(new ImageComboItem(2)); typeComboBox.Items.Add(new ImageComboItem(3));
                    } else {
                        typeComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[2]));
                        typeComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[3]));
                        typeComboBox.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[4]));
                        typeComboBox.Items.Add(new ImageComboItem(0)); typeComboBox.Items.Add(new ImageComboItem(1)); typeComboBox.Items.Add(new ImageComboItem(2));
                    }
                    break;
            }
            // Reverse of the index mapping in SetData. Bolted gives 0 for vertical and 1
            // otherwise. Welded gives 0 for corner and vertical, 1 for not corner and vertical, 2
            // for corner and diagonal, and 0 for a position that is neither vertical nor diagonal.
            // For not corner and diagonal it gives 3 under CM66/EURO but 2 otherwise. Example:
            // welded, isPlateToMainCorner false, diagonal, code EURO selects index 3.
            typeComboBox.Refresh(); typeComboBox.SelectedIndex =
                (m_Plate.fixType == Data.FixTypeParams.bolted) ? ((m_Plate.profilePosition == Data.PlateParams.ProfilePosition.vertical) ? 0 : 1) :
                (m_Data.plateConnectors.isPlateToMainCorner && m_Plate.profilePosition == Data.PlateParams.ProfilePosition.vertical) ? 0 :
                (!m_Data.plateConnectors.isPlateToMainCorner && m_Plate.profilePosition == Data.PlateParams.ProfilePosition.vertical) ? 1 :
                (m_Data.plateConnectors.isPlateToMainCorner && m_Plate.profilePosition == Data.PlateParams.ProfilePosition.diagonal) ? 2 :
                (m_Plate.profilePosition != Data.PlateParams.ProfilePosition.diagonal) ? 0 :
                (m_Data.globalParams.code == Data.JointCodeNumber.CM66 || m_Data.globalParams.code == Data.JointCodeNumber.EURO) ? 3 : 2;
        }
        #endregion

        #region Events RadioButton

        /// <summary>
        /// Executes checked status changes
        /// </summary>
        private void BoltedRadioButton_CheckedChanged(object sender, System.EventArgs e) {
            // Without this return, SetDialog's own assignment to Checked would overwrite fixType
            // and rebuild the combo during loading.
            if (onSetDialog) { return; } // Если идет установка значений параметров в UserControl
            // Only BoltedRadioButton is wired to this handler; choosing Welded unchecks Bolted,
            // which raises this event with Checked false, so both choices pass through here.
            RadioButton radioButton = sender as RadioButton;
            m_Plate.fixType = radioButton.Checked ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            // The rows option is enabled only for bolted plates.
            rowsCheckBox.Enabled = radioButton.Checked;
            // Rebuilding assigns SelectedIndex, and because onSetDialog is false here,
            // typeComboBox_SelectedIndexChanged then writes the mapped position back into the
            // data.
            SetComboBitmaps();
        }
        #endregion

        #region Events UnitObject

        /// <summary>
        /// Executed when a unit control loses focus
        /// </summary>
        /// <param name="sender">IUnitObject element</param>
        private void dfm_ControlUnitObjectLostFocus(IUnitObject sender) {
        }
        #endregion

        #region Events CheckBox

        /// <summary>
        /// Executes checked status changes
        /// </summary>
        private void rowsCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            // Checked means vertical and unchecked means diagonal; the combo is then rebuilt so
            // its selected picture follows the new position.
            CheckBox checkBox = sender as CheckBox;
            m_Plate.profilePosition = checkBox.Checked ? Data.PlateParams.ProfilePosition.vertical : Data.PlateParams.ProfilePosition.diagonal;
            SetComboBitmaps();
        }
        #endregion

        #region Events ComboBox

        /// <summary>
        /// Executes SelectedIndex changes
        /// </summary>
        private void typeComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Without this return, the SelectedIndex set by SetComboBitmaps during SetDialog would
            // be written back while the data is still being shown.
            if (onSetDialog) { return; } // Если идет установка значений параметров в UserControl
            // Applies the same index mapping as SetData at once, so m_Plate follows the chosen
            // picture even before SetData runs.
            if (m_Plate.fixType == Data.FixTypeParams.bolted) {
                m_Plate.profilePosition = (typeComboBox.SelectedIndex == 0) ?
                    Data.PlateParams.ProfilePosition.vertical : Data.PlateParams.ProfilePosition.diagonal;
            } else {
                switch (typeComboBox.SelectedIndex) {
                    case 0: m_Data.plateConnectors.isPlateToMainCorner = true; m_Plate.profilePosition = Data.PlateParams.ProfilePosition.vertical; break;
                    case 1: m_Data.plateConnectors.isPlateToMainCorner = false; m_Plate.profilePosition = Data.PlateParams.ProfilePosition.vertical; break;
                    case 2: m_Data.plateConnectors.isPlateToMainCorner = true; m_Plate.profilePosition = Data.PlateParams.ProfilePosition.diagonal; break;
                    case 3: m_Data.plateConnectors.isPlateToMainCorner = false; m_Plate.profilePosition = Data.PlateParams.ProfilePosition.diagonal; break;
                }
            }
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.GroupBox plate2constructionGroupBox;
        private System.Windows.Forms.RadioButton WeldedRadioButton;
        private System.Windows.Forms.RadioButton BoltedRadioButton;
        /// <summary>
        /// Filled only by SetComboBitmaps; its selected index carries profilePosition and, for
        /// welded plates, isPlateToMainCorner.
        /// </summary>
        private REX.Common.Engine.Controls.ComboBoxImage typeComboBox;
        private System.Windows.Forms.CheckBox rowsCheckBox;
        private System.Windows.Forms.GroupBox PlateParametersGroupBox;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel1;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel2;
        private REX.Controls.Forms.REXEditBox v4EditBox;
        private REX.Controls.Forms.REXEditBox h4EditBox;
        private REX.Common.Engine.Controls.REXIndexLabel v2IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel h2IndexLabel;
        private REX.Controls.Forms.REXEditBox v2EditBox;
        private REX.Controls.Forms.REXEditBox h2EditBox;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel6;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel5;
        private REX.Controls.Forms.REXEditBox evEditBox;
        private REX.Controls.Forms.REXEditBox ehEditBox;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel3;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel4;
        private REX.Controls.Forms.REXEditBox v3EditBox;
        private REX.Controls.Forms.REXEditBox h3EditBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label e0DescriptionLabel;
        private REX.Common.Engine.Controls.REXIndexLabel v1IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel h1IndexLabel;
        private System.Windows.Forms.Label label5;
        private REX.Controls.Forms.REXEditBox v1EditBox;
        private REX.Controls.Forms.REXEditBox h1EditBox;
        private System.Windows.Forms.Label Cuth2Label;
        private System.Windows.Forms.Label Cuth1Label;
        private System.Windows.Forms.Label Cutv1Label;
        private REX.Common.Engine.Controls.REXIndexLabel tpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel hpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lpIndexLabel;
        private System.Windows.Forms.ComboBox MaterialComboBox;
        private System.Windows.Forms.Label MaterialLabel;
        private REX.Controls.Forms.REXEditBox tpEditBox;
        private REX.Controls.Forms.REXEditBox hpEditBox;
        private REX.Controls.Forms.REXEditBox lpEditBox;
        private System.Windows.Forms.Label ThickLabel;
        private System.Windows.Forms.Label HeightLabel;
        private System.Windows.Forms.Label LengthLabel;
        private REX.Controls.Forms.REXEditBox e0EditBox;
        private REX.Common.Engine.Controls.REXIndexLabel e0label;

        /// <summary>
        /// Releases the designer components first, then lets the base control dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// User Control components initialization
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(UsrCtrlPlate));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.plate2constructionGroupBox = new System.Windows.Forms.GroupBox();
            this.typeComboBox = new REX.Common.Engine.Controls.ComboBoxImage();
            this.rowsCheckBox = new System.Windows.Forms.CheckBox();
            this.WeldedRadioButton = new System.Windows.Forms.RadioButton();
            this.BoltedRadioButton = new System.Windows.Forms.RadioButton();
            this.PlateParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.e0EditBox = new REX.Controls.Forms.REXEditBox();
            this.e0label = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel1 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel2 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.v4EditBox = new REX.Controls.Forms.REXEditBox();
            this.h4EditBox = new REX.Controls.Forms.REXEditBox();
            this.v2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.v2EditBox = new REX.Controls.Forms.REXEditBox();
            this.h2EditBox = new REX.Controls.Forms.REXEditBox();
            this.rexIndexLabel6 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel5 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.evEditBox = new REX.Controls.Forms.REXEditBox();
            this.ehEditBox = new REX.Controls.Forms.REXEditBox();
            this.rexIndexLabel3 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel4 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.v3EditBox = new REX.Controls.Forms.REXEditBox();
            this.h3EditBox = new REX.Controls.Forms.REXEditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.e0DescriptionLabel = new System.Windows.Forms.Label();
            this.v1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.v1EditBox = new REX.Controls.Forms.REXEditBox();
            this.h1EditBox = new REX.Controls.Forms.REXEditBox();
            this.Cuth2Label = new System.Windows.Forms.Label();
            this.Cuth1Label = new System.Windows.Forms.Label();
            this.Cutv1Label = new System.Windows.Forms.Label();
            this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.MaterialComboBox = new System.Windows.Forms.ComboBox();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.tpEditBox = new REX.Controls.Forms.REXEditBox();
            this.hpEditBox = new REX.Controls.Forms.REXEditBox();
            this.lpEditBox = new REX.Controls.Forms.REXEditBox();
            this.ThickLabel = new System.Windows.Forms.Label();
            this.HeightLabel = new System.Windows.Forms.Label();
            this.LengthLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.plate2constructionGroupBox.SuspendLayout();
            this.PlateParametersGroupBox.SuspendLayout();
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
            // plate2constructionGroupBox
            //
            this.plate2constructionGroupBox.Controls.Add(this.typeComboBox);
            this.plate2constructionGroupBox.Controls.Add(this.rowsCheckBox);
            this.plate2constructionGroupBox.Controls.Add(this.WeldedRadioButton);
            this.plate2constructionGroupBox.Controls.Add(this.BoltedRadioButton);
            resources.ApplyResources(this.plate2constructionGroupBox, "plate2constructionGroupBox");
            this.plate2constructionGroupBox.Name = "plate2constructionGroupBox";
            this.plate2constructionGroupBox.TabStop = false;
            //
            // typeComboBox
            //
            this.typeComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.typeComboBox, "typeComboBox");
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
            //
            // rowsCheckBox
            //
            resources.ApplyResources(this.rowsCheckBox, "rowsCheckBox");
            this.rowsCheckBox.Name = "rowsCheckBox";
            this.rowsCheckBox.TabStop = false;
            this.rowsCheckBox.UseVisualStyleBackColor = true;
            this.rowsCheckBox.CheckedChanged += new System.EventHandler(this.rowsCheckBox_CheckedChanged);
            //
            // WeldedRadioButton
            //
            resources.ApplyResources(this.WeldedRadioButton, "WeldedRadioButton");
            this.WeldedRadioButton.Name = "WeldedRadioButton";
            this.WeldedRadioButton.TabStop = true;
            this.WeldedRadioButton.UseVisualStyleBackColor = true;
            //
            // BoltedRadioButton
            //
            resources.ApplyResources(this.BoltedRadioButton, "BoltedRadioButton");
            this.BoltedRadioButton.Name = "BoltedRadioButton";
            this.BoltedRadioButton.TabStop = true;
            this.BoltedRadioButton.UseVisualStyleBackColor = true;
            this.BoltedRadioButton.CheckedChanged += new System.EventHandler(this.BoltedRadioButton_CheckedChanged);
            //
            // PlateParametersGroupBox
            //
            this.PlateParametersGroupBox.Controls.Add(this.e0EditBox);
            this.PlateParametersGroupBox.Controls.Add(this.e0label);
            this.PlateParametersGroupBox.Controls.Add(this.rexIndexLabel1);
            this.PlateParametersGroupBox.Controls.Add(this.rexIndexLabel2);
            this.PlateParametersGroupBox.Controls.Add(this.v4EditBox);
            this.PlateParametersGroupBox.Controls.Add(this.h4EditBox);
            this.PlateParametersGroupBox.Controls.Add(this.v2IndexLabel);
            this.PlateParametersGroupBox.Controls.Add(this.h2IndexLabel);
            this.PlateParametersGroupBox.Controls.Add(this.v2EditBox);
            this.PlateParametersGroupBox.Controls.Add(this.h2EditBox);
            this.PlateParametersGroupBox.Controls.Add(this.rexIndexLabel6);
            this.PlateParametersGroupBox.Controls.Add(this.rexIndexLabel5);
            this.PlateParametersGroupBox.Controls.Add(this.evEditBox);
            this.PlateParametersGroupBox.Controls.Add(this.ehEditBox);
            this.PlateParametersGroupBox.Controls.Add(this.rexIndexLabel3);
            this.PlateParametersGroupBox.Controls.Add(this.rexIndexLabel4);
            this.PlateParametersGroupBox.Controls.Add(this.v3EditBox);
            this.PlateParametersGroupBox.Controls.Add(this.h3EditBox);
            this.PlateParametersGroupBox.Controls.Add(this.label3);
            this.PlateParametersGroupBox.Controls.Add(this.e0DescriptionLabel);
            this.PlateParametersGroupBox.Controls.Add(this.v1IndexLabel);
            this.PlateParametersGroupBox.Controls.Add(this.h1IndexLabel);
            this.PlateParametersGroupBox.Controls.Add(this.label5);
            this.PlateParametersGroupBox.Controls.Add(this.v1EditBox);
            this.PlateParametersGroupBox.Controls.Add(this.h1EditBox);
            this.PlateParametersGroupBox.Controls.Add(this.Cuth2Label);
            this.PlateParametersGroupBox.Controls.Add(this.Cuth1Label);
            this.PlateParametersGroupBox.Controls.Add(this.Cutv1Label);
            this.PlateParametersGroupBox.Controls.Add(this.tpIndexLabel);
            this.PlateParametersGroupBox.Controls.Add(this.hpIndexLabel);
            this.PlateParametersGroupBox.Controls.Add(this.lpIndexLabel);
            this.PlateParametersGroupBox.Controls.Add(this.MaterialComboBox);
            this.PlateParametersGroupBox.Controls.Add(this.MaterialLabel);
            this.PlateParametersGroupBox.Controls.Add(this.tpEditBox);
            this.PlateParametersGroupBox.Controls.Add(this.hpEditBox);
            this.PlateParametersGroupBox.Controls.Add(this.lpEditBox);
            this.PlateParametersGroupBox.Controls.Add(this.ThickLabel);
            this.PlateParametersGroupBox.Controls.Add(this.HeightLabel);
            this.PlateParametersGroupBox.Controls.Add(this.LengthLabel);
            resources.ApplyResources(this.PlateParametersGroupBox, "PlateParametersGroupBox");
            this.PlateParametersGroupBox.Name = "PlateParametersGroupBox";
            this.PlateParametersGroupBox.TabStop = false;
            //
            // e0EditBox
            //
            this.e0EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e0EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.e0EditBox.Complex = false;
            this.e0EditBox.ComplexSpaceSeparator = false;
            this.e0EditBox.ComplexUnitOnEnd = false;
            this.e0EditBox.CorrectValue = "";
            this.e0EditBox.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
            this.e0EditBox.Epsilon = 0D;
            this.e0EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e0EditBox, "e0EditBox");
            this.e0EditBox.MaxTokens = 0;
            this.e0EditBox.MinTokens = 0;
            this.e0EditBox.Name = "e0EditBox";
            this.e0EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ResetOriginal;
            this.e0EditBox.OriginalTextOnEnter = true;
            this.e0EditBox.RangeMax = 0D;
            this.e0EditBox.RangeMin = 0D;
            this.e0EditBox.RememberCorrect = true;
            this.e0EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_MAX;
            this.e0EditBox.RoundingIncrement = 1E-08;
            this.e0EditBox.Separator = ".";
            //
            // e0label
            //
            this.e0label.IndexCoeff = 0.9D;
            this.e0label.LeftAlign = false;
            resources.ApplyResources(this.e0label, "e0label");
            this.e0label.Name = "e0label";
            //
            // rexIndexLabel1
            //
            resources.ApplyResources(this.rexIndexLabel1, "rexIndexLabel1");
            this.rexIndexLabel1.IndexCoeff = 0.9D;
            this.rexIndexLabel1.LeftAlign = false;
            this.rexIndexLabel1.Name = "rexIndexLabel1";
            //
            // rexIndexLabel2
            //
            resources.ApplyResources(this.rexIndexLabel2, "rexIndexLabel2");
            this.rexIndexLabel2.IndexCoeff = 0.9D;
            this.rexIndexLabel2.LeftAlign = false;
            this.rexIndexLabel2.Name = "rexIndexLabel2";
            //
            // v4EditBox
            //
            this.v4EditBox.BackColor = System.Drawing.Color.LightCoral;
            this.v4EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.v4EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.v4EditBox.Complex = false;
            this.v4EditBox.ComplexSeparator = ",";
            this.v4EditBox.ComplexSpaceSeparator = false;
            this.v4EditBox.ComplexUnitOnEnd = false;
            this.v4EditBox.CorrectValue = null;
            this.v4EditBox.DataType = EControlType.CT_INT;
            this.v4EditBox.Epsilon = 0D;
            this.v4EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.v4EditBox, "v4EditBox");
            this.v4EditBox.MaxTokens = 0;
            this.v4EditBox.MinTokens = 0;
            this.v4EditBox.Name = "v4EditBox";
            this.v4EditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.v4EditBox.OriginalTextOnEnter = true;
            this.v4EditBox.RangeMax = 0D;
            this.v4EditBox.RangeMin = 0D;
            this.v4EditBox.RememberCorrect = true;
            this.v4EditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.v4EditBox.RoundingIncrement = 1E-08;
            this.v4EditBox.Separator = ".";
            //
            // h4EditBox
            //
            this.h4EditBox.BackColor = System.Drawing.Color.LightCoral;
            this.h4EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h4EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.h4EditBox.Complex = false;
            this.h4EditBox.ComplexSeparator = ",";
            this.h4EditBox.ComplexSpaceSeparator = false;
            this.h4EditBox.ComplexUnitOnEnd = false;
            this.h4EditBox.CorrectValue = null;
            this.h4EditBox.DataType = EControlType.CT_INT;
            this.h4EditBox.Epsilon = 0D;
            this.h4EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.h4EditBox, "h4EditBox");
            this.h4EditBox.MaxTokens = 0;
            this.h4EditBox.MinTokens = 0;
            this.h4EditBox.Name = "h4EditBox";
            this.h4EditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.h4EditBox.OriginalTextOnEnter = true;
            this.h4EditBox.RangeMax = 0D;
            this.h4EditBox.RangeMin = 0D;
            this.h4EditBox.RememberCorrect = true;
            this.h4EditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.h4EditBox.RoundingIncrement = 1E-08;
            this.h4EditBox.Separator = ".";
            //
            // v2IndexLabel
            //
            resources.ApplyResources(this.v2IndexLabel, "v2IndexLabel");
            this.v2IndexLabel.IndexCoeff = 0.9D;
            this.v2IndexLabel.LeftAlign = false;
            this.v2IndexLabel.Name = "v2IndexLabel";
            //
            // h2IndexLabel
            //
            resources.ApplyResources(this.h2IndexLabel, "h2IndexLabel");
            this.h2IndexLabel.IndexCoeff = 0.9D;
            this.h2IndexLabel.LeftAlign = false;
            this.h2IndexLabel.Name = "h2IndexLabel";
            //
            // v2EditBox
            //
            this.v2EditBox.BackColor = System.Drawing.Color.LightCoral;
            this.v2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.v2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.v2EditBox.Complex = false;
            this.v2EditBox.ComplexSeparator = ",";
            this.v2EditBox.ComplexSpaceSeparator = false;
            this.v2EditBox.ComplexUnitOnEnd = false;
            this.v2EditBox.CorrectValue = null;
            this.v2EditBox.DataType = EControlType.CT_INT;
            this.v2EditBox.Epsilon = 0D;
            this.v2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.v2EditBox, "v2EditBox");
            this.v2EditBox.MaxTokens = 0;
            this.v2EditBox.MinTokens = 0;
            this.v2EditBox.Name = "v2EditBox";
            this.v2EditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.v2EditBox.OriginalTextOnEnter = true;
            this.v2EditBox.RangeMax = 0D;
            this.v2EditBox.RangeMin = 0D;
            this.v2EditBox.RememberCorrect = true;
            this.v2EditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.v2EditBox.RoundingIncrement = 1E-08;
            this.v2EditBox.Separator = ".";
            //
            // h2EditBox
            //
            this.h2EditBox.BackColor = System.Drawing.Color.LightCoral;
            this.h2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.h2EditBox.Complex = false;
            this.h2EditBox.ComplexSeparator = ",";
            this.h2EditBox.ComplexSpaceSeparator = false;
            this.h2EditBox.ComplexUnitOnEnd = false;
            this.h2EditBox.CorrectValue = null;
            this.h2EditBox.DataType = EControlType.CT_INT;
            this.h2EditBox.Epsilon = 0D;
            this.h2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.h2EditBox, "h2EditBox");
            this.h2EditBox.MaxTokens = 0;
            this.h2EditBox.MinTokens = 0;
            this.h2EditBox.Name = "h2EditBox";
            this.h2EditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.h2EditBox.OriginalTextOnEnter = true;
            this.h2EditBox.RangeMax = 0D;
            this.h2EditBox.RangeMin = 0D;
            this.h2EditBox.RememberCorrect = true;
            this.h2EditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.h2EditBox.RoundingIncrement = 1E-08;
            this.h2EditBox.Separator = ".";
            //
            // rexIndexLabel6
            //
            resources.ApplyResources(this.rexIndexLabel6, "rexIndexLabel6");
            this.rexIndexLabel6.IndexCoeff = 0.9D;
            this.rexIndexLabel6.LeftAlign = false;
            this.rexIndexLabel6.Name = "rexIndexLabel6";
            //
            // rexIndexLabel5
            //
            resources.ApplyResources(this.rexIndexLabel5, "rexIndexLabel5");
            this.rexIndexLabel5.IndexCoeff = 0.9D;
            this.rexIndexLabel5.LeftAlign = false;
            this.rexIndexLabel5.Name = "rexIndexLabel5";
            //
            // evEditBox
            //
            this.evEditBox.BackColor = System.Drawing.Color.LightCoral;
            this.evEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.evEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.evEditBox.Complex = false;
            this.evEditBox.ComplexSeparator = ",";
            this.evEditBox.ComplexSpaceSeparator = false;
            this.evEditBox.ComplexUnitOnEnd = false;
            this.evEditBox.CorrectValue = null;
            this.evEditBox.DataType = EControlType.CT_INT;
            this.evEditBox.Epsilon = 0D;
            this.evEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.evEditBox, "evEditBox");
            this.evEditBox.MaxTokens = 0;
            this.evEditBox.MinTokens = 0;
            this.evEditBox.Name = "evEditBox";
            this.evEditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.evEditBox.OriginalTextOnEnter = true;
            this.evEditBox.RangeMax = 0D;
            this.evEditBox.RangeMin = 0D;
            this.evEditBox.RememberCorrect = true;
            this.evEditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.evEditBox.RoundingIncrement = 1E-08;
            this.evEditBox.Separator = ".";
            //
            // ehEditBox
            //
            this.ehEditBox.BackColor = System.Drawing.Color.LightCoral;
            this.ehEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.ehEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.ehEditBox.Complex = false;
            this.ehEditBox.ComplexSeparator = ",";
            this.ehEditBox.ComplexSpaceSeparator = false;
            this.ehEditBox.ComplexUnitOnEnd = false;
            this.ehEditBox.CorrectValue = null;
            this.ehEditBox.DataType = EControlType.CT_INT;
            this.ehEditBox.Epsilon = 0D;
            this.ehEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.ehEditBox, "ehEditBox");
            this.ehEditBox.MaxTokens = 0;
            this.ehEditBox.MinTokens = 0;
            this.ehEditBox.Name = "ehEditBox";
            this.ehEditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.ehEditBox.OriginalTextOnEnter = true;
            this.ehEditBox.RangeMax = 0D;
            this.ehEditBox.RangeMin = 0D;
            this.ehEditBox.RememberCorrect = true;
            this.ehEditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.ehEditBox.RoundingIncrement = 1E-08;
            this.ehEditBox.Separator = ".";
            //
            // rexIndexLabel3
            //
            resources.ApplyResources(this.rexIndexLabel3, "rexIndexLabel3");
            this.rexIndexLabel3.IndexCoeff = 0.9D;
            this.rexIndexLabel3.LeftAlign = false;
            this.rexIndexLabel3.Name = "rexIndexLabel3";
            //
            // rexIndexLabel4
            //
            resources.ApplyResources(this.rexIndexLabel4, "rexIndexLabel4");
            this.rexIndexLabel4.IndexCoeff = 0.9D;
            this.rexIndexLabel4.LeftAlign = false;
            this.rexIndexLabel4.Name = "rexIndexLabel4";
            //
            // v3EditBox
            //
            this.v3EditBox.BackColor = System.Drawing.Color.LightCoral;
            this.v3EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.v3EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.v3EditBox.Complex = false;
            this.v3EditBox.ComplexSeparator = ",";
            this.v3EditBox.ComplexSpaceSeparator = false;
            this.v3EditBox.ComplexUnitOnEnd = false;
            this.v3EditBox.CorrectValue = null;
            this.v3EditBox.DataType = EControlType.CT_INT;
            this.v3EditBox.Epsilon = 0D;
            this.v3EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.v3EditBox, "v3EditBox");
            this.v3EditBox.MaxTokens = 0;
            this.v3EditBox.MinTokens = 0;
            this.v3EditBox.Name = "v3EditBox";
            this.v3EditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.v3EditBox.OriginalTextOnEnter = true;
            this.v3EditBox.RangeMax = 0D;
            this.v3EditBox.RangeMin = 0D;
            this.v3EditBox.RememberCorrect = true;
            this.v3EditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.v3EditBox.RoundingIncrement = 1E-08;
            this.v3EditBox.Separator = ".";
            //
            // h3EditBox
            //
            this.h3EditBox.BackColor = System.Drawing.Color.LightCoral;
            this.h3EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h3EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.h3EditBox.Complex = false;
            this.h3EditBox.ComplexSeparator = ",";
            this.h3EditBox.ComplexSpaceSeparator = false;
            this.h3EditBox.ComplexUnitOnEnd = false;
            this.h3EditBox.CorrectValue = null;
            this.h3EditBox.DataType = EControlType.CT_INT;
            this.h3EditBox.Epsilon = 0D;
            this.h3EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.h3EditBox, "h3EditBox");
            this.h3EditBox.MaxTokens = 0;
            this.h3EditBox.MinTokens = 0;
            this.h3EditBox.Name = "h3EditBox";
            this.h3EditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.h3EditBox.OriginalTextOnEnter = true;
            this.h3EditBox.RangeMax = 0D;
            this.h3EditBox.RangeMin = 0D;
            this.h3EditBox.RememberCorrect = true;
            this.h3EditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.h3EditBox.RoundingIncrement = 1E-08;
            this.h3EditBox.Separator = ".";
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            //
            // e0DescriptionLabel
            //
            resources.ApplyResources(this.e0DescriptionLabel, "e0DescriptionLabel");
            this.e0DescriptionLabel.Name = "e0DescriptionLabel";
            //
            // v1IndexLabel
            //
            resources.ApplyResources(this.v1IndexLabel, "v1IndexLabel");
            this.v1IndexLabel.IndexCoeff = 0.9D;
            this.v1IndexLabel.LeftAlign = false;
            this.v1IndexLabel.Name = "v1IndexLabel";
            //
            // h1IndexLabel
            //
            resources.ApplyResources(this.h1IndexLabel, "h1IndexLabel");
            this.h1IndexLabel.IndexCoeff = 0.9D;
            this.h1IndexLabel.LeftAlign = false;
            this.h1IndexLabel.Name = "h1IndexLabel";
            //
            // label5
            //
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            //
            // v1EditBox
            //
            this.v1EditBox.BackColor = System.Drawing.Color.LightCoral;
            this.v1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.v1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.v1EditBox.Complex = false;
            this.v1EditBox.ComplexSeparator = ",";
            this.v1EditBox.ComplexSpaceSeparator = false;
            this.v1EditBox.ComplexUnitOnEnd = false;
            this.v1EditBox.CorrectValue = null;
            this.v1EditBox.DataType = EControlType.CT_INT;
            this.v1EditBox.Epsilon = 0D;
            this.v1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.v1EditBox, "v1EditBox");
            this.v1EditBox.MaxTokens = 0;
            this.v1EditBox.MinTokens = 0;
            this.v1EditBox.Name = "v1EditBox";
            this.v1EditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.v1EditBox.OriginalTextOnEnter = true;
            this.v1EditBox.RangeMax = 0D;
            this.v1EditBox.RangeMin = 0D;
            this.v1EditBox.RememberCorrect = true;
            this.v1EditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.v1EditBox.RoundingIncrement = 1E-08;
            this.v1EditBox.Separator = ".";
            //
            // h1EditBox
            //
            this.h1EditBox.BackColor = System.Drawing.Color.LightCoral;
            this.h1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.h1EditBox.Complex = false;
            this.h1EditBox.ComplexSeparator = ",";
            this.h1EditBox.ComplexSpaceSeparator = false;
            this.h1EditBox.ComplexUnitOnEnd = false;
            this.h1EditBox.CorrectValue = null;
            this.h1EditBox.DataType = EControlType.CT_INT;
            this.h1EditBox.Epsilon = 0D;
            this.h1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.h1EditBox, "h1EditBox");
            this.h1EditBox.MaxTokens = 0;
            this.h1EditBox.MinTokens = 0;
            this.h1EditBox.Name = "h1EditBox";
            this.h1EditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.h1EditBox.OriginalTextOnEnter = true;
            this.h1EditBox.RangeMax = 0D;
            this.h1EditBox.RangeMin = 0D;
            this.h1EditBox.RememberCorrect = true;
            this.h1EditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.h1EditBox.RoundingIncrement = 1E-08;
            this.h1EditBox.Separator = ".";
            //
            // Cuth2Label
            //
            resources.ApplyResources(this.Cuth2Label, "Cuth2Label");
            this.Cuth2Label.Name = "Cuth2Label";
            //
            // Cuth1Label
            //
            resources.ApplyResources(this.Cuth1Label, "Cuth1Label");
            this.Cuth1Label.Name = "Cuth1Label";
            //
            // Cutv1Label
            //
            resources.ApplyResources(this.Cutv1Label, "Cutv1Label");
            this.Cutv1Label.Name = "Cutv1Label";
            //
            // tpIndexLabel
            //
            resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
            this.tpIndexLabel.IndexCoeff = 0.9D;
            this.tpIndexLabel.LeftAlign = false;
            this.tpIndexLabel.Name = "tpIndexLabel";
            //
            // hpIndexLabel
            //
            resources.ApplyResources(this.hpIndexLabel, "hpIndexLabel");
            this.hpIndexLabel.IndexCoeff = 0.9D;
            this.hpIndexLabel.LeftAlign = false;
            this.hpIndexLabel.Name = "hpIndexLabel";
            //
            // lpIndexLabel
            //
            resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
            this.lpIndexLabel.IndexCoeff = 0.9D;
            this.lpIndexLabel.LeftAlign = false;
            this.lpIndexLabel.Name = "lpIndexLabel";
            //
            // MaterialComboBox
            //
            this.MaterialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
            this.MaterialComboBox.Name = "MaterialComboBox";
            //
            // MaterialLabel
            //
            resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
            this.MaterialLabel.Name = "MaterialLabel";
            //
            // tpEditBox
            //
            this.tpEditBox.BackColor = System.Drawing.Color.LightCoral;
            this.tpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.tpEditBox.Complex = false;
            this.tpEditBox.ComplexSeparator = ",";
            this.tpEditBox.ComplexSpaceSeparator = false;
            this.tpEditBox.ComplexUnitOnEnd = false;
            this.tpEditBox.CorrectValue = null;
            this.tpEditBox.DataType = EControlType.CT_INT;
            this.tpEditBox.Epsilon = 0D;
            this.tpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tpEditBox, "tpEditBox");
            this.tpEditBox.MaxTokens = 0;
            this.tpEditBox.MinTokens = 0;
            this.tpEditBox.Name = "tpEditBox";
            this.tpEditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.tpEditBox.OriginalTextOnEnter = true;
            this.tpEditBox.RangeMax = 0D;
            this.tpEditBox.RangeMin = 0D;
            this.tpEditBox.RememberCorrect = true;
            this.tpEditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.tpEditBox.RoundingIncrement = 1E-08;
            this.tpEditBox.Separator = ".";
            //
            // hpEditBox
            //
            this.hpEditBox.BackColor = System.Drawing.Color.LightCoral;
            this.hpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.hpEditBox.Complex = false;
            this.hpEditBox.ComplexSeparator = ",";
            this.hpEditBox.ComplexSpaceSeparator = false;
            this.hpEditBox.ComplexUnitOnEnd = false;
            this.hpEditBox.CorrectValue = null;
            this.hpEditBox.DataType = EControlType.CT_INT;
            this.hpEditBox.Epsilon = 0D;
            this.hpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.hpEditBox, "hpEditBox");
            this.hpEditBox.MaxTokens = 0;
            this.hpEditBox.MinTokens = 0;
            this.hpEditBox.Name = "hpEditBox";
            this.hpEditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.hpEditBox.OriginalTextOnEnter = true;
            this.hpEditBox.RangeMax = 0D;
            this.hpEditBox.RangeMin = 0D;
            this.hpEditBox.RememberCorrect = true;
            this.hpEditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.hpEditBox.RoundingIncrement = 1E-08;
            this.hpEditBox.Separator = ".";
            //
            // lpEditBox
            //
            this.lpEditBox.BackColor = System.Drawing.Color.LightCoral;
            this.lpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.lpEditBox.Complex = false;
            this.lpEditBox.ComplexSeparator = ",";
            this.lpEditBox.ComplexSpaceSeparator = false;
            this.lpEditBox.ComplexUnitOnEnd = false;
            this.lpEditBox.CorrectValue = null;
            this.lpEditBox.DataType = EControlType.CT_INT;
            this.lpEditBox.Epsilon = 0D;
            this.lpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lpEditBox, "lpEditBox");
            this.lpEditBox.MaxTokens = 0;
            this.lpEditBox.MinTokens = 0;
            this.lpEditBox.Name = "lpEditBox";
            this.lpEditBox.OnDisableAction = EOnDisable.ResetOriginal;
            this.lpEditBox.OriginalTextOnEnter = true;
            this.lpEditBox.RangeMax = 0D;
            this.lpEditBox.RangeMin = 0D;
            this.lpEditBox.RememberCorrect = true;
            this.lpEditBox.RoundingFractional = EFractialRound.FR_MAX;
            this.lpEditBox.RoundingIncrement = 1E-08;
            this.lpEditBox.Separator = ".";
            //
            // ThickLabel
            //
            resources.ApplyResources(this.ThickLabel, "ThickLabel");
            this.ThickLabel.Name = "ThickLabel";
            //
            // HeightLabel
            //
            resources.ApplyResources(this.HeightLabel, "HeightLabel");
            this.HeightLabel.Name = "HeightLabel";
            //
            // LengthLabel
            //
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            //
            // UsrCtrlPlate
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PlateParametersGroupBox);
            this.Controls.Add(this.plate2constructionGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlPlate";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.plate2constructionGroupBox.ResumeLayout(false);
            this.plate2constructionGroupBox.PerformLayout();
            this.PlateParametersGroupBox.ResumeLayout(false);
            this.PlateParametersGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
