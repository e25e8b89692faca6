/*
 * Acts as the host-facing entry point of a REX extension. The constructor builds the Data and
 * Results objects. OnCreateDialogs creates nine dialog controls and hands each its table of bitmap
 * resource names. OnCreateLayout registers those controls as nine layout pages, and SetDialogs and
 * OnSetData push settings and data into them in the same fixed order. Under the Robot host, a
 * RobotGussTrussFactory made in OnCreate validates data in OnSetData, runs in OnRun and is
 * reloaded by the string notifications handled in Command. The form and main control are created
 * lazily by GetForm and MainControl. The m_OnRunFlag field is shared between OnRun and Command so
 * that a refresh notification arriving during a run is skipped.
 */
using System;
using Autodesk.REX.Framework;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Robot.Layout;
using REX.DSteelConnGuss;
using REX.DSteelConnGussTruss.Resources.Dialogs;
using REX.DSteelConnGussComponents;

namespace REX.DSteelConnGussTruss
{
    /// <summary>
    /// Owns one instance of each dialog control plus the data, results, form, main control and
    /// Robot factory. Every control field stays null until OnCreateDialogs runs, so layout setup,
    /// SetDialogs, OnSetData and the public accessors all depend on that call having happened
    /// first.
    /// </summary>
    internal sealed class Extension : REXExtension
    {
        /// <summary>
        /// Exposed both as a public field and through CtrlGeom. Command reaches into its
        /// m_UsrCtrlRobotJointNoName member when a joint-name notification arrives, so that member
        /// must exist whenever Robot can send that notification.
        /// </summary>
        public UsrCtrlGeom m_CtrlGeom;
        /// <summary>
        /// The three UsrCtrlBars instances share one class and differ only in the image tables,
        /// offset names and DiagSections value given to SetProperties in OnCreateDialogs.
        /// </summary>
        UsrCtrlBars m_CtrlChordBars;
        UsrCtrlBars m_CtrlDiagonalsBarsNew;
        UsrCtrlBars m_CtrlPostBar;
        /// <summary>
        /// The three UsrCtrlChordConnectors instances likewise share one class and are told apart
        /// by their image tables and DiagSections value passed to SetParameters; unlike the bar
        /// pages they receive null instead of an offset-name array.
        /// </summary>
        UsrCtrlChordConnectors m_CtrlChordConnectors;
        UsrCtrlChordConnectors m_CtrlDiagonalsConnectors;
        UsrCtrlChordConnectors m_CtrlPostConnectors;
        /// <summary>
        /// Configured in OnCreateDialogs with the Data object, two image-name lists and the project
        /// resource manager, rather than through a BarsBitmapManager like the bar and connector
        /// pages.
        /// </summary>
        UsrCtrlPlate m_CtrlPlate;
        UsrCtrlPlateConnectors m_CtrlPlateConnectors;
        /// <summary>
        /// Created in the constructor, so unlike the controls it exists before any framework
        /// callback. GetData and the Data property return this same instance, and Command and
        /// LocateComponent write into its globalParams members by ref.
        /// </summary>
        Data m_DataRef;
        Results m_ResultsRef;
        /// <summary>
        /// Created lazily by GetForm. SetCodeDependentDialogs and LocateComponent write its Text
        /// and Location through this field without creating it, so GetForm must already have been
        /// called when they run.
        /// </summary>
        MainForm m_FormRef;
        /// <summary>
        /// Created lazily by MainControl(). OnCreateDialogs and the RASS:Refresh notification call
        /// SetImageList on this field directly, so MainControl() or GetControl must have been
        /// called before either of them runs.
        /// </summary>
        MainControl m_ControlRef;
        /// <summary>
        /// Assigned only in OnCreate when the host product is Robot; under every other host it
        /// stays null.
        /// </summary>
        RobotGussTrussFactory m_RobotFactory;

        /// <summary>
        /// True only while m_RobotFactory.Run() executes inside OnRun. Command reads it to decide
        /// whether a RASS:Refresh notification is acted on.
        /// </summary>
        bool m_OnRunFlag;

        /// <summary>
        /// Builds Data and Results immediately, each given this extension, so GetData, GetResults
        /// and the Data and Results properties return non-null objects from construction onward,
        /// long before the dialogs exist.
        /// </summary>
        public Extension(REXApplication App)
            : base(App)
        {
            m_DataRef = new Data(this);
            m_ResultsRef = new Results(this);
        }

        /// <summary>
        /// These read-only accessors return the fields as they stand: the factory is null until
        /// OnCreate under Robot, and every control is null until OnCreateDialogs. CtrlChordBarsNew
        /// returns m_CtrlChordBars and CtrlDiagonalConnectors returns m_CtrlDiagonalsConnectors, so
        /// the property names and field names do not line up one to one.
        /// </summary>
        public RobotGussTrussFactory RobotFactory { get => m_RobotFactory; }
        public UsrCtrlGeom CtrlGeom { get => m_CtrlGeom; }
        public UsrCtrlBars CtrlChordBarsNew { get => m_CtrlChordBars; }
        public UsrCtrlBars CtrlDiagonalsBarsNew { get => m_CtrlDiagonalsBarsNew; }
        public UsrCtrlBars CtrlPostBar { get => m_CtrlPostBar; }
        public UsrCtrlChordConnectors CtrlDiagonalConnectors { get => m_CtrlDiagonalsConnectors; }
        public UsrCtrlChordConnectors CtrlChordConnectors { get => m_CtrlChordConnectors; }
        public UsrCtrlChordConnectors CtrlPostConnectors { get => m_CtrlPostConnectors; }
        public UsrCtrlPlate CtrlPlate { get => m_CtrlPlate; }
        public UsrCtrlPlateConnectors CtrlPlateConnectors { get => m_CtrlPlateConnectors; }

        /// <summary>
        /// Pushes the current settings into all nine controls in page order, then updates the form
        /// title. It is called from OnSetDialogs and again after several Robot notifications in
        /// Command, so a newly added control has to be added here as well as in OnCreateLayout and
        /// OnSetData to stay in step.
        /// </summary>
        public void SetDialogs()
        {
            m_CtrlGeom.SetDialog();
            m_CtrlChordBars.SetDialog();
            m_CtrlDiagonalsBarsNew.SetDialog();
            m_CtrlPostBar.SetDialog();
            m_CtrlChordConnectors.SetDialog();
            m_CtrlDiagonalsConnectors.SetDialog();
            m_CtrlPostConnectors.SetDialog();
            m_CtrlPlate.SetDialog();
            m_CtrlPlateConnectors.SetDialog();

            // Runs after the controls are updated. It reads connectionType from the data and
            // CodeName from the factory, and writes the form title, so m_FormRef and, under Robot,
            // m_RobotFactory must already be set.
            SetCodeDependentDialogs();
        }
        /// <summary>
        /// Calls the base first, then builds and initializes the factory only when the host product
        /// is Robot. Under any other host m_RobotFactory remains null, and every Robot-only branch
        /// elsewhere tests the same product type before touching it.
        /// </summary>
        public override void OnCreate()
        {
            // kod wykonywany przy starcie modułu
            base.OnCreate();

            // robot
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_INTERFACE_ROBOT)
            {
                // The factory is constructed with this extension and must have Create called on it
                // before CheckData, Run, Reload or CodeName are used elsewhere in this class.
                m_RobotFactory = new RobotGussTrussFactory(this);
                m_RobotFactory.Create();

            }



        }
        /// <summary>
        /// Gives each control its layout, hides every page except geometry, hides the print
        /// commands, then rebuilds the page list from scratch. It dereferences every control field,
        /// so OnCreateDialogs must have run beforehand or the first SetLayout call throws a
        /// NullReferenceException.
        /// </summary>
        public override void OnCreateLayout()
        {
            // tworzenie stron dialogu (redniczone przez klas Layout)
            base.OnCreateLayout();


            // Ustawianie kontrolek do pracy
            m_CtrlGeom.SetLayout();
            m_CtrlChordBars.SetLayout();
            m_CtrlDiagonalsBarsNew.SetLayout();
            m_CtrlPostBar.SetLayout();
            m_CtrlChordConnectors.SetLayout();
            m_CtrlDiagonalsConnectors.SetLayout();
            m_CtrlPostConnectors.SetLayout();
            m_CtrlPlate.SetLayout();
            m_CtrlPlateConnectors.SetLayout();

            // ukrywanie na starcie stron wimagajcych klikniecia przez uytkonika
            m_CtrlChordBars.Visible = false;
            // Geometry is the only page left visible here; the other eight controls stay hidden
            // until something else sets Visible back to true.
            m_CtrlDiagonalsBarsNew.Visible = false;
            m_CtrlPostBar.Visible = false;
            m_CtrlChordConnectors.Visible = false;
            m_CtrlDiagonalsConnectors.Visible = false;
            m_CtrlPostConnectors.Visible = false;
            m_CtrlPlate.Visible = false;
            m_CtrlPlateConnectors.Visible = false;

            // Both the print menu item and the separator command are hidden by their command
            // names; these names must match the identifiers the framework's UI uses.
            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");


            // EkranyStron
            Layout.Clear();
            // The options are assigned outright first and the next three lines OR further bits on
            // top, so the assignment must stay first or it would wipe them. The four values share
            // no bits, so the result equals their sum: 14336 | 1 | 16384 | 65536 = 96257.
            Layout.ConstOptions = 14336L;
            Layout.ConstOptions |= 1L;
            Layout.ConstOptions |= 16384L;
            Layout.ConstOptions |= 65536L;


            // strony do wykorzystania
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LTYPE_NORMALDIALOG, "L1", "", REX.DSteelConnGussTruss.Resources.Strings.Texts.Layout_Geometry, 2L, m_CtrlGeom, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LTYPE_NORMALDIALOG, "L2", "", REX.DSteelConnGussTruss.Resources.Strings.Texts.Layout_ChordBars, 2L, m_CtrlChordBars, null, 1));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LTYPE_NORMALDIALOG, "L3", "", REX.DSteelConnGussTruss.Resources.Strings.Texts.Layout_DiagonalsBars, 2L, m_CtrlDiagonalsBarsNew, null, 2));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LTYPE_NORMALDIALOG, "L4", "", REX.DSteelConnGussTruss.Resources.Strings.Texts.Layout_Post, 2L, m_CtrlPostBar, null, 3));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LTYPE_NORMALDIALOG, "L5", "", REX.DSteelConnGussTruss.Resources.Strings.Texts.Layout_ChordConnectors, 2L, m_CtrlChordConnectors, null, 4));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LTYPE_NORMALDIALOG, "L6", "", REX.DSteelConnGussTruss.Resources.Strings.Texts.Layout_DiagonalsConnectors, 2L, m_CtrlDiagonalsConnectors, null, 5));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LTYPE_NORMALDIALOG, "L7", "", REX.DSteelConnGussTruss.Resources.Strings.Texts.Layout_PostConnectors, 2L, m_CtrlPostConnectors, null, 6));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LTYPE_NORMALDIALOG, "L8", "", REX.DSteelConnGussTruss.Resources.Strings.Texts.Layout_Plate, 2L, m_CtrlPlate, null, 7));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LTYPE_NORMALDIALOG, "L9", "", REX.DSteelConnGussTruss.Resources.Strings.Texts.Layout_PlateConnectors, 2L, m_CtrlPlateConnectors, null, 8));


        }

        /// <summary>
        /// Calls the base, fills every control through SetDialogs, opens the first page and, under
        /// Robot, positions the form. LocateComponent is reached only under Robot because it needs
        /// m_RobotFactory.
        /// </summary>
        public override void OnSetDialogs()
        {
            // ustawianie graficznych parametrw
            base.OnSetDialogs();

            SetDialogs();

            // L1 is the geometry page, the only page OnCreateLayout leaves visible.
            Layout.SelectLayout("L1");

            // Robot
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_INTERFACE_ROBOT)
            {
                // Moves the form to a position obtained from the Robot application; this needs
                // both m_RobotFactory and m_FormRef to be set.
                LocateComponent();
            }

        }

        /// <summary>
        /// Hands the current data to every control in page order after the base call, then, under
        /// Robot only, lets the factory check the data once all controls have received it.
        /// </summary>
        public override void OnSetData()
        {
            // wprowadzanie danych do kontrolek tabel
            base.OnSetData();
            m_CtrlGeom.SetData();
            m_CtrlChordBars.SetData();
            m_CtrlDiagonalsBarsNew.SetData();
            m_CtrlPostBar.SetData();
            m_CtrlChordConnectors.SetData();
            m_CtrlDiagonalsConnectors.SetData();
            m_CtrlPostConnectors.SetData();
            m_CtrlPlate.SetData();
            m_CtrlPlateConnectors.SetData();

            // robot
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_INTERFACE_ROBOT)
            {
                // Unlike OnRun, this call does not test m_RobotFactory for null; it relies on
                // OnCreate having built the factory under the same Robot condition.
                m_RobotFactory.CheckData();
            }
        }

        /// <summary>
        /// Shows a question built from two resource strings and returns the user's answer
        /// unchanged. Returning false stops the framework from going on to OnRun.
        /// </summary>
        public override bool OnCanRun()
        {
            // mona przeprowadzi jakie testy przed wykonaniem obliczee
            // zwraca true/false - jesli false to nie wykonuje
            // nie wymaga wykonania base.
            bool continueComp = RunQuestion(REX.DSteelConnGussTruss.Resources.Strings.Texts.MessageBox_CaptionQuestion, REX.DSteelConnGussTruss.Resources.Strings.Texts.MessageBox_ErrorQuestion);
            return continueComp;
        }

        /// <summary>
        /// After the base call the model run happens only when the host is Robot and the factory
        /// exists; under any other host or without a factory nothing beyond the base is done.
        /// </summary>
        public override void OnRun()
        {
            // generowanie modelu i pobieranie wynikw
            base.OnRun();

            // robot
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_INTERFACE_ROBOT)
                if (m_RobotFactory != null)
                {
                    // The flag is raised just before Run and lowered right after it, so Command
                    // skips any RASS:Refresh that arrives while the factory is working and acts on
                    // it again once Run returns.
                    m_OnRunFlag = true;
                    m_RobotFactory.Run();
                    m_OnRunFlag = false;
                }
        }
        public override void OnShowResults()
        {
            base.OnShowResults();
        }

        /// <summary>
        /// Closing for an option change or a layout change is always allowed without consulting the
        /// base class; every other close type gets whatever the base returns.
        /// </summary>
        public override bool OnCanClose(REXCanCloseType Type)
        {
            if (REXCanCloseType.PLUGIN_OPTION == Type || REXCanCloseType.PLUGIN_LAYOUT_CHANGED == Type)
            {

                return true;
            }
            else
            {
                return base.OnCanClose(Type);
            }
        }

        public override void OnClose()
        {
            base.OnClose();
        }

        /// <summary>
        /// Forwards to the base only; LItem and Activate are not used by this class.
        /// </summary>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            // kod wykonywany po zmianie aktywnej strony EkranStron we wczeniej aktywnej stronie
            // LItem aktywnie
            // nie wymaga wykonania base.
            base.OnActivateLayout(LItem, Activate);
        }

        /// <summary>
        /// Passes the selected error straight to the base; no extra handling is done here.
        /// </summary>
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            // action executed when user selectet one of errors, located in Error's list
            // nie wymaga wykonania base.
            base.OnErrorSelected(e);
        }

        /// <summary>
        /// Resolves texts requested by the framework. The two module texts come from typed resource
        /// properties; any other name is looked up through the resource manager's GetString, which
        /// returns null when no entry has that name.
        /// </summary>
        public override string OnGetText(string Name)
        {
            // text for rex_control - defined in resTexts - in system and in texts
            // wymagane



            if (Name == "REX_ModuleDescription") return REX.DSteelConnGussTruss.Resources.Strings.Texts.REX_ModuleDescription;
            else if (Name == "REX_VersionInfo") return REX.DSteelConnGussTruss.Resources.Strings.Texts.REX_VersionInfo;
            else return REX.DSteelConnGussTruss.Resources.Strings.Texts.ResourceManager.GetString(Name);

        }

        /// <summary>
        /// Only forwards to the base and returns its result; no extension-specific work is added.
        /// </summary>
        public override bool Create()
        {
            // wymagane wywoanie base.Create().
            return base.Create();
        }

        /// <summary>
        /// Only forwards to the base; all extension setup happens in the OnCreate* callbacks
        /// instead.
        /// </summary>
        public override void Setup()
        {
            // wymagane wywoanie base.Setup().
            base.Setup();
        }

        /// <summary>
        /// Handles two kinds of command. An enabled-state query for "UserInterface" returns a
        /// boolean, or null for unknown hosts, and stops there. A CMD_NOTIFICATION carries a string
        /// name that picks one refresh path, after which the command still goes on to base.Command.
        /// Every other command goes straight to the base.
        /// </summary>
        public override object Command(ref REXCommand CommandStruct)
        {
            // handling events
            // accept commands from connected interface

            if ((CommandStruct.Command == REXCommandType.CMD_ISENABLED) && (CommandStruct.CommandObject.GetType().Equals(typeof(string))) && ((string)CommandStruct.CommandObject == "UserInterface"))
            {

                // Under the REX_INTERFACE_SOFIMSHC host the user interface is reported as enabled
                // only for the run contexts ASDCreate and ASDModify; hosts other than this one and
                // Robot get null instead of a boolean.
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_INTERFACE_SOFIMSHC)
                {
                    if ((ExtensionContext.Control.RunContext == "ASDCreate") || (ExtensionContext.Control.RunContext == "ASDModify"))
                    {
                        return true;
                    }
                    return false;
                }
                else if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_INTERFACE_ROBOT)
                {
                    // Under Robot, one fixed RunContext value enables the interface and any other
                    // value yields false.
                    if ((ExtensionContext.Control.RunContext == ""))
                    {
                        return true;
                    }
                    return false;
                }
                else return null;

            }
            else if (CommandStruct.Command == REXCommandType.CMD_NOTIFICATION)
            {
                // The notification object is cast straight to string, so each notification is
                // expected to carry a string; names matching none of the branches fall through to
                // the base. These branches call m_RobotFactory without a null test, so they rely
                // on OnCreate having made it under Robot.
                if (((System.String)CommandStruct.CommandObject == "RASS:CodeChanged"))
                {
                    // Reload comes before SetDialogs so the controls and the form title, which
                    // includes the factory's CodeName, are rebuilt from the factory's new state.
                    m_RobotFactory.Reload();

                    SetDialogs();
                }
                else if (((System.String)CommandStruct.CommandObject == "RASS:MaterialsChanged"))
                {
                    // Refills the availableMaterials list inside globalParams in place from the
                    // Robot application held by the factory, then pushes the new list to every
                    // dialog.
                    RobotDataManagers.LoadSteelMaterials(ref m_DataRef.globalParams.availableMaterials, m_RobotFactory.m_RobotApp);
                    SetDialogs();
                }
                else if (((System.String)CommandStruct.CommandObject == "RASS:BoltsChanged"))
                {
                }
                else if (((System.String)CommandStruct.CommandObject == "RASS:UnitsChanged"))
                {
                    // Unit changes go through the same path as a preferences change, so the base
                    // handling is bracketed by the DFM before and after calls.
                    OnPreferencesChanged();
                }
                else if ((((System.String)CommandStruct.CommandObject == "RASS:Refresh")) && (m_OnRunFlag == false))
                {
                    // Refresh is acted on only when m_OnRunFlag is false. It performs the fullest
                    // refresh of all the branches: reload the factory, rebuild the main control's
                    // image list, refill the dialogs and move the form back to its stored
                    // location.
                    m_RobotFactory.Reload();

                    // Uses the m_ControlRef field directly, so the main control must have been
                    // created earlier through MainControl() or GetControl.
                    m_ControlRef.SetImageList();

                    SetDialogs();
                    LocateComponent();
                }
                else if (((System.String)CommandStruct.CommandObject == "RASS:UpdateParams"))
                {
                    // wczytanie nowych danych z maina
                    m_RobotFactory.Reload();
                    // Same steps as a code change: reload the factory first, then refill the
                    // dialogs from the reloaded state.
                    SetDialogs();
                }
                else if (((System.String)CommandStruct.CommandObject == "RASS:UpdateJointsNoName"))
                {

                    // Only the joint sub-control on the geometry page is updated; the factory is
                    // not reloaded and the other dialogs are left as they are.
                    m_CtrlGeom.m_UsrCtrlRobotJointNoName.UpdateJointsNoName();
                }
            }


            // Reached by every command except an answered enabled-state query, including
            // notifications already handled above.
            return base.Command(ref CommandStruct);
        }

        /// <summary>
        /// No events are handled here; every event goes unchanged to the base and its result is
        /// returned.
        /// </summary>
        public override object Event(ref REXEvent EventStruct)
        {
            // handling events
            // arrive notifications from connected interface


            return base.Event(ref EventStruct);
        }

        /// <summary>
        /// Creates the MainControl on first call and keeps it. GetControl returns the same object,
        /// so all callers share one instance, and m_ControlRef stays null until one of them has
        /// been called.
        /// </summary>
        public MainControl MainControl()
        {
            if (m_ControlRef == null) m_ControlRef = new MainControl(this);
            return m_ControlRef;
        }

        /// <summary>
        /// Creates the MainForm on first call and keeps it in m_FormRef, which
        /// SetCodeDependentDialogs and LocateComponent then use directly.
        /// </summary>
        public override REXExtensionForm GetForm()
        {

            if (m_FormRef == null) m_FormRef = new MainForm(this);
            return m_FormRef;
        }

        /// <summary>
        /// Goes through MainControl() so the framework and the rest of this class see the same
        /// control instance.
        /// </summary>
        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        /// <summary>
        /// Wraps the base preferences handling between DFM.BeforeParamsChange and
        /// DFM.AfterParamsChange; the base call has to stay between the two.
        /// </summary>
        public override void OnPreferencesChanged()
        {
            // jednostki lub ich konkretne wartoci mogy ulec zmianie
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            DFM.AfterParamsChange();


        }

        /// <summary>
        /// Typed access to the instances built in the constructor; GetData and GetResults return
        /// the same objects typed as the framework base classes.
        /// </summary>
        public Data Data { get => m_DataRef; }
        public Results Results { get => m_ResultsRef; }

        public override REXResults GetResults()
        {
            return m_ResultsRef;
        }
        public override REXData GetData()
        {
            return m_DataRef;
        }

        /// <summary>
        /// Records a message in the framework error list under the fixed key "MyError" for any
        /// level. Only the ERROR level also shows a message box owned by the parent window and
        /// turns off the platform's own errors dialog; warnings and other levels go into the list
        /// only.
        /// </summary>
        public void GenerateError(string s, REXErrorLevel level)
        {
            System.SystemBase.Errors.AddError("MyError", s, null, level);
            // For an error, the message box is titled with the module description text and offers
            // only an OK button.
            if (level == REXErrorLevel.REXERLEV_ERROR)
            {
                // Generate messagebox
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s, REX.DSteelConnGussTruss.Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                ExtensionContext.Control.ShowErrorsDialog = false; // prevent showing standard Error messagebox from REX Platform
            }
        }

        /// <summary>
        /// Under Robot, builds the form title from a label chosen by connection type, then " - ",
        /// then the factory's CodeName. For a flange connection the title is the ROBOT_GussTruss
        /// text, " - " and CodeName; any other connection type uses ROBOT_GussBar. Under other
        /// hosts the title is left untouched.
        /// </summary>
        void SetCodeDependentDialogs()
        {
            // robot
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_INTERFACE_ROBOT)
            {

                string name;
                // The test compares against the flange value of the shared
                // GlobalParams.ConnectionType enum, so every other value of that enum selects the
                // second label.
                if (m_DataRef.globalParams.connectionType == REX.DSteelConnGuss.Data.GlobalParams.ConnectionType.flange)
                {
                    name = REX.DSteelConnGussTruss.Resources.Strings.Texts.ROBOT_GussTruss;
                }
                else
                {
                    name =
                    REX.DSteelConnGussTruss.Resources.Strings.Texts.ROBOT_GussBar;
                }

                // The title is assigned first and then extended in two steps, so the result is the
                // label, " - " and the code name joined in that order.
                m_FormRef.Text = name;
                m_FormRef.Text += " - ";
                m_FormRef.Text += m_RobotFactory.CodeName;
            }
        }

        /// <summary>
        /// Asks the Robot layout helper for a dialog location, which it writes by ref into
        /// globalParams.Location, and then moves the form there. Because the location is stored in
        /// the data object, the next call starts from the last value written.
        /// </summary>
        public void LocateComponent()
        {
            RobotLayout.DialogLocation(m_RobotFactory.m_RobotApp, ref m_DataRef.globalParams.Location, false);

            // Only X and Y are copied into a new Point; m_FormRef must exist or this line throws.
            m_FormRef.Location = new System.Drawing.Point(m_DataRef.globalParams.Location.X, m_DataRef.globalParams.Location.Y);
        }


        /// <summary>
        /// Creates every dialog control and wires each to its bitmap name tables. The geometry
        /// control is built first; then the three bar pages, the three connector pages, the plate
        /// page and the plate connectors page. Each bar or connector page gets a BarsBitmapManager
        /// holding six tables: left flange, right flange, continuous flange, left diagonal, post
        /// and right diagonal, all tagged with the same DiagSections value the control receives.
        /// </summary>
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            // This flag is passed to every CheckBitmap call in this method. While it is false each
            // call returns at once; set to true, dialog creation throws on the first listed image
            // name that the project resources lack.
            var checkSteelGussSources = false;
            // SetImageList runs on m_ControlRef before any control is built, so the main control
            // must already exist.
            m_ControlRef.SetImageList();
            // The geometry control is the only one built with this extension in its constructor;
            // the bar and connector controls are built empty and configured later.
            m_CtrlGeom = new UsrCtrlGeom(this);
            {

                // Created here but configured only by SetProperties further down, after all bar
                // image tables are built; the diagonal and post bar controls, by contrast, are
                // created right before their own SetProperties calls.
                m_CtrlChordBars = new UsrCtrlBars(); 
                // Sixteen position images shared by all three bar pages; "bar_fixl1" and
                // "bar_fixl3" each appear twice, so positions are matched by index rather than by
                // unique name.
                var barPositionImages = new string[]
                    {
                        "bar_fixl1","bar_fixl3","bar_fixl2","bar_fixl4","bar_fixl1","bar_fixl3","bar_fixc1","bar_fixc2","bar_fixc3","bar_CC_down","bar_CC_up","bar_CC_web","bar_LL_long_down","bar_LL_long_up","bar_LL_short_down","bar_LL_short_up"

                    };
                CheckBitmap(barPositionImages, checkSteelGussSources);
                // Every bar table holds twenty names: ten Welded then ten Bolted, each ten in the
                // same shape order LUp, 2LUp, LDown, 2LDown, CWeb, 2CWeb, CUp, 2CUp, CDown,
                // 2CDown. On the chord page only the three flange tables use Bar12 names; the
                // diagonal and post tables use BarConn names.
                var chordBarsLeftFlangeImages = new string[]
                {
                        "Bar12_bar1_LUp_Welded","Bar12_bar1_2LUp_Welded","Bar12_bar1_LDown_Welded","Bar12_bar1_2LDown_Welded",
                        "Bar12_bar1_CWeb_Welded","Bar12_bar1_2CWeb_Welded","Bar12_bar1_CUp_Welded","Bar12_bar1_2CUp_Welded",
                        "Bar12_bar1_CDown_Welded","Bar12_bar1_2CDown_Welded","Bar12_bar1_LUp_Bolted","Bar12_bar1_2LUp_Bolted",
                        "Bar12_bar1_LDown_Bolted","Bar12_bar1_2LDown_Bolted","Bar12_bar1_CWeb_Bolted","Bar12_bar1_2CWeb_Bolted",
                        "Bar12_bar1_CUp_Bolted","Bar12_bar1_2CUp_Bolted","Bar12_bar1_CDown_Bolted","Bar12_bar1_2CDown_Bolted"
                };
                var chordBarsContFlangeImages = new string[]
                {
                        "Bar12_bar12_LUp_Welded","Bar12_bar12_2LUp_Welded","Bar12_bar12_LDown_Welded","Bar12_bar12_2LDown_Welded",
                        "Bar12_bar12_CWeb_Welded","Bar12_bar12_2CWeb_Welded","Bar12_bar12_CUp_Welded","Bar12_bar12_2CUp_Welded",
                        "Bar12_bar12_CDown_Welded","Bar12_bar12_2CDown_Welded","Bar12_bar12_LUp_Bolted","Bar12_bar12_2LUp_Bolted",
                        "Bar12_bar12_LDown_Bolted","Bar12_bar12_2LDown_Bolted","Bar12_bar12_CWeb_Bolted","Bar12_bar12_2CWeb_Bolted",
                        "Bar12_bar12_CUp_Bolted","Bar12_bar12_2CUp_Bolted","Bar12_bar12_CDown_Bolted","Bar12_bar12_2CDown_Bolted",
                };

                var chordBarsRightFlangeImages = new string[]
                {
                        "Bar12_bar2_LUp_Welded","Bar12_bar2_2LUp_Welded","Bar12_bar2_LDown_Welded","Bar12_bar2_2LDown_Welded",
                        "Bar12_bar2_CWeb_Welded","Bar12_bar2_2CWeb_Welded","Bar12_bar2_CUp_Welded","Bar12_bar2_2CUp_Welded",
                        "Bar12_bar2_CDown_Welded","Bar12_bar2_2CDown_Welded","Bar12_bar2_LUp_Bolted","Bar12_bar2_2LUp_Bolted",
                        "Bar12_bar2_LDown_Bolted","Bar12_bar2_2LDown_Bolted","Bar12_bar2_CWeb_Bolted","Bar12_bar2_2CWeb_Bolted",
                        "Bar12_bar2_CUp_Bolted","Bar12_bar2_2CUp_Bolted","Bar12_bar2_CDown_Bolted","Bar12_bar2_2CDown_Bolted"
                };
                var chordBarsLeftDiagImages = new string[]
                {
                        "BarConn_bar3_LUp_Welded","BarConn_bar3_2LUp_Welded","BarConn_bar3_LDown_Welded","BarConn_bar3_2LDown_Welded",
                        "BarConn_bar3_CWeb_Welded","BarConn_bar3_2CWeb_Welded","BarConn_bar3_CUp_Welded","BarConn_bar3_2CUp_Welded",
                        "BarConn_bar3_CDown_Welded","BarConn_bar3_2CDown_Welded","BarConn_bar3_LUp_Bolted","BarConn_bar3_2LUp_Bolted",
                        "BarConn_bar3_LDown_Bolted","BarConn_bar3_2LDown_Bolted","BarConn_bar3_CWeb_Bolted","BarConn_bar3_2CWeb_Bolted",
                        "BarConn_bar3_CUp_Bolted","BarConn_bar3_2CUp_Bolted","BarConn_bar3_CDown_Bolted","BarConn_bar3_2CDown_Bolted"
                };
                var chordBarsRightDiagImages = new string[]
                {
                        "BarConn_bar5_LUp_Welded","BarConn_bar5_2LUp_Welded","BarConn_bar5_LDown_Welded","BarConn_bar5_2LDown_Welded",
                        "BarConn_bar5_CWeb_Welded","BarConn_bar5_2CWeb_Welded","BarConn_bar5_CUp_Welded","BarConn_bar5_2CUp_Welded",
                        "BarConn_bar5_CDown_Welded","BarConn_bar5_2CDown_Welded","BarConn_bar5_LUp_Bolted","BarConn_bar5_2LUp_Bolted",
                        "BarConn_bar5_LDown_Bolted","BarConn_bar5_2LDown_Bolted","BarConn_bar5_CWeb_Bolted","BarConn_bar5_2CWeb_Bolted",
                        "BarConn_bar5_CUp_Bolted","BarConn_bar5_2CUp_Bolted","BarConn_bar5_CDown_Bolted","BarConn_bar5_2CDown_Bolted"
                };
                var chordBarsPostImages = new string[]
                {
                        "BarConn_bar4_LUp_Welded","BarConn_bar4_2LUp_Welded","BarConn_bar4_LDown_Welded","BarConn_bar4_2LDown_Welded",
                        "BarConn_bar4_CWeb_Welded","BarConn_bar4_2CWeb_Welded","BarConn_bar4_CUp_Welded","BarConn_bar4_2CUp_Welded",
                        "BarConn_bar4_CDown_Welded","BarConn_bar4_2CDown_Welded","BarConn_bar4_LUp_Bolted","BarConn_bar4_2LUp_Bolted",
                        "BarConn_bar4_LDown_Bolted","BarConn_bar4_2LDown_Bolted","BarConn_bar4_CWeb_Bolted","BarConn_bar4_2CWeb_Bolted",
                        "BarConn_bar4_CUp_Bolted","BarConn_bar4_2CUp_Bolted","BarConn_bar4_CDown_Bolted","BarConn_bar4_2CDown_Bolted"
                };

                // On the diagonal page the flange and post tables use BarConn names and only the
                // two diagonal tables use Bar35 names.
                var diagonalBarsLeftFlangeImages = new string[]
                {
                        "BarConn_bar1_LUp_Welded","BarConn_bar1_2LUp_Welded","BarConn_bar1_LDown_Welded","BarConn_bar1_2LDown_Welded",
                        "BarConn_bar1_CWeb_Welded","BarConn_bar1_2CWeb_Welded","BarConn_bar1_CUp_Welded","BarConn_bar1_2CUp_Welded",
                        "BarConn_bar1_CDown_Welded","BarConn_bar1_2CDown_Welded","BarConn_bar1_LUp_Bolted","BarConn_bar1_2LUp_Bolted",
                        "BarConn_bar1_LDown_Bolted","BarConn_bar1_2LDown_Bolted","BarConn_bar1_CWeb_Bolted","BarConn_bar1_2CWeb_Bolted",
                        "BarConn_bar1_CUp_Bolted","BarConn_bar1_2CUp_Bolted","BarConn_bar1_CDown_Bolted","BarConn_bar1_2CDown_Bolted"
                };

                var diagonalBarsContFlangeImages = new string[]
                {
                        "BarConn_bar12_LUp_Welded","BarConn_bar12_2LUp_Welded","BarConn_bar12_LDown_Welded","BarConn_bar12_2LDown_Welded",
                        "BarConn_bar12_CWeb_Welded","BarConn_bar12_2CWeb_Welded","BarConn_bar12_CUp_Welded","BarConn_bar12_2CUp_Welded",
                        "BarConn_bar12_CDown_Welded","BarConn_bar12_2CDown_Welded","BarConn_bar12_LUp_Bolted","BarConn_bar12_2LUp_Bolted",
                        "BarConn_bar12_LDown_Bolted","BarConn_bar12_2LDown_Bolted","BarConn_bar12_CWeb_Bolted","BarConn_bar12_2CWeb_Bolted",
                        "BarConn_bar12_CUp_Bolted","BarConn_bar12_2CUp_Bolted","BarConn_bar12_CDown_Bolted","BarConn_bar12_2CDown_Bolted"
                };

                var diagonalBarsRightFlangeImages = new string[]
                {
                        "BarConn_bar2_LUp_Welded","BarConn_bar2_2LUp_Welded","BarConn_bar2_LDown_Welded","BarConn_bar2_2LDown_Welded",
                        "BarConn_bar2_CWeb_Welded","BarConn_bar2_2CWeb_Welded","BarConn_bar2_CUp_Welded","BarConn_bar2_2CUp_Welded",
                        "BarConn_bar2_CDown_Welded","BarConn_bar2_2CDown_Welded","BarConn_bar2_LUp_Bolted","BarConn_bar2_2LUp_Bolted",
                        "BarConn_bar2_LDown_Bolted","BarConn_bar2_2LDown_Bolted","BarConn_bar2_CWeb_Bolted","BarConn_bar2_2CWeb_Bolted",
                        "BarConn_bar2_CUp_Bolted","BarConn_bar2_2CUp_Bolted","BarConn_bar2_CDown_Bolted","BarConn_bar2_2CDown_Bolted"
                };

                var diagonalBarsLeftDiagImages = new string[]
               {
                        "Bar35_bar3_LUp_Welded","Bar35_bar3_2LUp_Welded","Bar35_bar3_LDown_Welded","Bar35_bar3_2LDown_Welded",
                        "Bar35_bar3_CWeb_Welded","Bar35_bar3_2CWeb_Welded","Bar35_bar3_CUp_Welded","Bar35_bar3_2CUp_Welded",
                        "Bar35_bar3_CDown_Welded","Bar35_bar3_2CDown_Welded","Bar35_bar3_LUp_Bolted","Bar35_bar3_2LUp_Bolted",
                        "Bar35_bar3_LDown_Bolted","Bar35_bar3_2LDown_Bolted","Bar35_bar3_CWeb_Bolted","Bar35_bar3_2CWeb_Bolted",
                        "Bar35_bar3_CUp_Bolted","Bar35_bar3_2CUp_Bolted","Bar35_bar3_CDown_Bolted","Bar35_bar3_2CDown_Bolted"
               };
                var diagonalBarsRightDiagImages = new string[]
               {
                        "Bar35_bar5_LUp_Welded","Bar35_bar5_2LUp_Welded","Bar35_bar5_LDown_Welded","Bar35_bar5_2LDown_Welded",
                        "Bar35_bar5_CWeb_Welded","Bar35_bar5_2CWeb_Welded","Bar35_bar5_CUp_Welded","Bar35_bar5_2CUp_Welded",
                        "Bar35_bar5_CDown_Welded","Bar35_bar5_2CDown_Welded","Bar35_bar5_LUp_Bolted","Bar35_bar5_2LUp_Bolted",
                        "Bar35_bar5_LDown_Bolted","Bar35_bar5_2LDown_Bolted","Bar35_bar5_CWeb_Bolted","Bar35_bar5_2CWeb_Bolted",
                        "Bar35_bar5_CUp_Bolted","Bar35_bar5_2CUp_Bolted","Bar35_bar5_CDown_Bolted","Bar35_bar5_2CDown_Bolted"
               };
                // Same twenty names as chordBarsPostImages; the post table is identical on the
                // chord and diagonal pages.
                var diagonalBarsPostImages = new string[]
               {
                        "BarConn_bar4_LUp_Welded","BarConn_bar4_2LUp_Welded","BarConn_bar4_LDown_Welded","BarConn_bar4_2LDown_Welded",
                        "BarConn_bar4_CWeb_Welded","BarConn_bar4_2CWeb_Welded","BarConn_bar4_CUp_Welded","BarConn_bar4_2CUp_Welded",
                        "BarConn_bar4_CDown_Welded","BarConn_bar4_2CDown_Welded","BarConn_bar4_LUp_Bolted","BarConn_bar4_2LUp_Bolted",
                        "BarConn_bar4_LDown_Bolted","BarConn_bar4_2LDown_Bolted","BarConn_bar4_CWeb_Bolted","BarConn_bar4_2CWeb_Bolted",
                        "BarConn_bar4_CUp_Bolted","BarConn_bar4_2CUp_Bolted","BarConn_bar4_CDown_Bolted","BarConn_bar4_2CDown_Bolted"
               };
                // On the post page every table uses BarConn names except the post table itself,
                // which uses Bar4 names.
                var postBarsLeftFlangeImages = new string[]
               {
                        "BarConn_bar1_LUp_Welded","BarConn_bar1_2LUp_Welded","BarConn_bar1_LDown_Welded","BarConn_bar1_2LDown_Welded",
                        "BarConn_bar1_CWeb_Welded","BarConn_bar1_2CWeb_Welded","BarConn_bar1_CUp_Welded","BarConn_bar1_2CUp_Welded",
                        "BarConn_bar1_CDown_Welded","BarConn_bar1_2CDown_Welded","BarConn_bar1_LUp_Bolted","BarConn_bar1_2LUp_Bolted",
                        "BarConn_bar1_LDown_Bolted","BarConn_bar1_2LDown_Bolted","BarConn_bar1_CWeb_Bolted","BarConn_bar1_2CWeb_Bolted",
                        "BarConn_bar1_CUp_Bolted","BarConn_bar1_2CUp_Bolted","BarConn_bar1_CDown_Bolted","BarConn_bar1_2CDown_Bolted"
               };
                var postBarsContFlangeImages = new string[]
               {
                        "BarConn_bar12_LUp_Welded","BarConn_bar12_2LUp_Welded","BarConn_bar12_LDown_Welded","BarConn_bar12_2LDown_Welded",
                        "BarConn_bar12_CWeb_Welded","BarConn_bar12_2CWeb_Welded","BarConn_bar12_CUp_Welded","BarConn_bar12_2CUp_Welded",
                        "BarConn_bar12_CDown_Welded","BarConn_bar12_2CDown_Welded","BarConn_bar12_LUp_Bolted","BarConn_bar12_2LUp_Bolted",
                        "BarConn_bar12_LDown_Bolted","BarConn_bar12_2LDown_Bolted","BarConn_bar12_CWeb_Bolted","BarConn_bar12_2CWeb_Bolted",
                        "BarConn_bar12_CUp_Bolted","BarConn_bar12_2CUp_Bolted","BarConn_bar12_CDown_Bolted","BarConn_bar12_2CDown_Bolted"
               };

                var postBarsRightFlangeImages = new string[]
               {
                        "BarConn_bar2_LUp_Welded","BarConn_bar2_2LUp_Welded","BarConn_bar2_LDown_Welded","BarConn_bar2_2LDown_Welded",
                        "BarConn_bar2_CWeb_Welded","BarConn_bar2_2CWeb_Welded","BarConn_bar2_CUp_Welded","BarConn_bar2_2CUp_Welded",
                        "BarConn_bar2_CDown_Welded","BarConn_bar2_2CDown_Welded","BarConn_bar2_LUp_Bolted","BarConn_bar2_2LUp_Bolted",
                        "BarConn_bar2_LDown_Bolted","BarConn_bar2_2LDown_Bolted","BarConn_bar2_CWeb_Bolted","BarConn_bar2_2CWeb_Bolted",
                        "BarConn_bar2_CUp_Bolted","BarConn_bar2_2CUp_Bolted","BarConn_bar2_CDown_Bolted","BarConn_bar2_2CDown_Bolted"
               };

                var postBarsLeftDiagImages = new string[]
            {
                        "BarConn_bar3_LUp_Welded","BarConn_bar3_2LUp_Welded","BarConn_bar3_LDown_Welded","BarConn_bar3_2LDown_Welded",
                        "BarConn_bar3_CWeb_Welded","BarConn_bar3_2CWeb_Welded","BarConn_bar3_CUp_Welded","BarConn_bar3_2CUp_Welded",
                        "BarConn_bar3_CDown_Welded","BarConn_bar3_2CDown_Welded","BarConn_bar3_LUp_Bolted","BarConn_bar3_2LUp_Bolted",
                        "BarConn_bar3_LDown_Bolted","BarConn_bar3_2LDown_Bolted","BarConn_bar3_CWeb_Bolted","BarConn_bar3_2CWeb_Bolted",
                        "BarConn_bar3_CUp_Bolted","BarConn_bar3_2CUp_Bolted","BarConn_bar3_CDown_Bolted","BarConn_bar3_2CDown_Bolted"
            };

                var postBarsRightDiagImages = new string[]
           {
                        "BarConn_bar5_LUp_Welded","BarConn_bar5_2LUp_Welded","BarConn_bar5_LDown_Welded","BarConn_bar5_2LDown_Welded",
                        "BarConn_bar5_CWeb_Welded","BarConn_bar5_2CWeb_Welded","BarConn_bar5_CUp_Welded","BarConn_bar5_2CUp_Welded",
                        "BarConn_bar5_CDown_Welded","BarConn_bar5_2CDown_Welded","BarConn_bar5_LUp_Bolted","BarConn_bar5_2LUp_Bolted",
                        "BarConn_bar5_LDown_Bolted","BarConn_bar5_2LDown_Bolted","BarConn_bar5_CWeb_Bolted","BarConn_bar5_2CWeb_Bolted",
                        "BarConn_bar5_CUp_Bolted","BarConn_bar5_2CUp_Bolted","BarConn_bar5_CDown_Bolted","BarConn_bar5_2CDown_Bolted"
           };
                var postBarsPostImages = new string[]
           {
                        "Bar4_bar4_LUp_Welded","Bar4_bar4_2LUp_Welded","Bar4_bar4_LDown_Welded","Bar4_bar4_2LDown_Welded",
                        "Bar4_bar4_CWeb_Welded","Bar4_bar4_2CWeb_Welded","Bar4_bar4_CUp_Welded","Bar4_bar4_2CUp_Welded",
                        "Bar4_bar4_CDown_Welded","Bar4_bar4_2CDown_Welded","Bar4_bar4_LUp_Bolted","Bar4_bar4_2LUp_Bolted",
                        "Bar4_bar4_LDown_Bolted","Bar4_bar4_2LDown_Bolted","Bar4_bar4_CWeb_Bolted","Bar4_bar4_2CWeb_Bolted",
                        "Bar4_bar4_CUp_Bolted","Bar4_bar4_2CUp_Bolted","Bar4_bar4_CDown_Bolted","Bar4_bar4_2CDown_Bolted"
           };
                // Five of the six chord tables go through CheckBitmap; chordBarsContFlangeImages
                // is passed to the manager without this check.
                CheckBitmap(chordBarsLeftFlangeImages, checkSteelGussSources);
                CheckBitmap(chordBarsRightFlangeImages, checkSteelGussSources);

                CheckBitmap(chordBarsLeftDiagImages, checkSteelGussSources);
                CheckBitmap(chordBarsPostImages, checkSteelGussSources);
                CheckBitmap(chordBarsRightDiagImages, checkSteelGussSources);
                // The offset-name array has five slots whose bar numbers line up with the tables:
                // bar1, bar2, bar3, bar4, bar5. The chord page fills only the first two, with
                // Bar12_bar1 and Bar12_bar2, leaving the rest null. DiagSections.flange is passed
                // to both the manager and the control.
                m_CtrlChordBars.SetProperties(this, new BarsBitmapManager(this, chordBarsLeftFlangeImages, chordBarsRightFlangeImages, chordBarsContFlangeImages, chordBarsLeftDiagImages, chordBarsPostImages, chordBarsRightDiagImages, new[] {
                    "Bar12_bar1_Angle_Offset",
                    "Bar12_bar2_Angle_Offset",
                    null,
                    null,
                    null
                }, DiagSections.flange), barPositionImages, DiagSections.flange);

                // The checks for the diagonal page run before its control exists; they only read
                // resources and do not touch the control.
                CheckBitmap(diagonalBarsLeftFlangeImages, checkSteelGussSources);
                CheckBitmap(diagonalBarsRightFlangeImages, checkSteelGussSources);
                CheckBitmap(diagonalBarsLeftDiagImages, checkSteelGussSources);
                CheckBitmap(diagonalBarsPostImages, checkSteelGussSources);
                CheckBitmap(diagonalBarsRightDiagImages, checkSteelGussSources);
                m_CtrlDiagonalsBarsNew = new UsrCtrlBars();
                // Only slots three and five of the offset array are filled, with the Bar35_bar3
                // and Bar35_bar5 names matching this page's diagonal tables; DiagSections.diag
                // goes to both the manager and the control.
                m_CtrlDiagonalsBarsNew.SetProperties(this, new BarsBitmapManager(this, diagonalBarsLeftFlangeImages, diagonalBarsRightFlangeImages, diagonalBarsContFlangeImages, diagonalBarsLeftDiagImages, diagonalBarsPostImages, diagonalBarsRightDiagImages, new[]
                {
                      null,
                      null,
                      "Bar35_bar3_Angle_Offset",
                      null,
                      "Bar35_bar5_Angle_Offset"
                }, DiagSections.diag), barPositionImages, DiagSections.diag);

                CheckBitmap(postBarsLeftFlangeImages, checkSteelGussSources);
                CheckBitmap(postBarsRightFlangeImages, checkSteelGussSources);
                CheckBitmap(postBarsLeftDiagImages, checkSteelGussSources);
                CheckBitmap(postBarsPostImages, checkSteelGussSources);
                CheckBitmap(postBarsRightDiagImages, checkSteelGussSources);
                m_CtrlPostBar = new UsrCtrlBars();
                // Only slot four carries an offset name, Bar4_bar4, matching this page's post
                // table; DiagSections.post goes to both the manager and the control.
                m_CtrlPostBar.SetProperties(this, new BarsBitmapManager(this, postBarsLeftFlangeImages, postBarsRightFlangeImages, postBarsContFlangeImages, postBarsLeftDiagImages, postBarsPostImages, postBarsRightDiagImages, new[]
                {
                     null,
                     null,
                      null,
                      "Bar4_bar4_Angle_Offset",
                       null
                        }, DiagSections.post), barPositionImages, DiagSections.post);
                // BarConnectors
                var chordConnectorsLeftFlangeImages = new string[]
                {
                        "Conn12_bar1_LUp_Welded","Conn12_bar1_2LUp_Welded","Conn12_bar1_LDown_Welded","Conn12_bar1_2LDown_Welded",
                        "Conn12_bar1_CWeb_Welded","Conn12_bar1_2CWeb_Welded","Conn12_bar1_CUp_Welded","Conn12_bar1_2CUp_Welded",
                        "Conn12_bar1_CDown_Welded","Conn12_bar1_2CDown_Welded","Conn12_bar1_LUp_Bolted","Conn12_bar1_2LUp_Bolted",
                        "Conn12_bar1_LDown_Bolted","Conn12_bar1_2LDown_Bolted","Conn12_bar1_CWeb_Bolted","Conn12_bar1_2CWeb_Bolted",
                        "Conn12_bar1_CUp_Bolted","Conn12_bar1_2CUp_Bolted","Conn12_bar1_CDown_Bolted","Conn12_bar1_2CDown_Bolted",
                        "Conn12_bar1_LUp_Welded_CM66","Conn12_bar1_2LUp_Welded_CM66","Conn12_bar1_LDown_Welded_CM66","Conn12_bar1_2LDown_Welded_CM66",
                        "Conn12_bar1_CWeb_Welded_CM66","Conn12_bar1_2CWeb_Welded_CM66","Conn12_bar1_CUp_Welded_CM66","Conn12_bar1_2CUp_Welded_CM66",
                        "Conn12_bar1_CDown_Welded_CM66","Conn12_bar1_2CDown_Welded_CM66"
                };
                // Connector tables hold thirty names: the same twenty Welded and Bolted names as
                // the bar tables plus ten more. In Conn12, Conn35 and Conn4 tables the extra ten
                // end in _CM66, while in BarConn tables they repeat the first ten Welded names, so
                // indices 20 to 29 always resolve to a name.
                var chordConnectorsContFlangeImages = new string[]
                {
                        "Conn12_bar12_LUp_Welded","Conn12_bar12_2LUp_Welded","Conn12_bar12_LDown_Welded","Conn12_bar12_2LDown_Welded",
                        "Conn12_bar12_CWeb_Welded","Conn12_bar12_2CWeb_Welded","Conn12_bar12_CUp_Welded","Conn12_bar12_2CUp_Welded",
                        "Conn12_bar12_CDown_Welded","Conn12_bar12_2CDown_Welded","Conn12_bar12_LUp_Bolted","Conn12_bar12_2LUp_Bolted",
                        "Conn12_bar12_LDown_Bolted","Conn12_bar12_2LDown_Bolted","Conn12_bar12_CWeb_Bolted","Conn12_bar12_2CWeb_Bolted",
                       "Conn12_bar12_CUp_Bolted","Conn12_bar12_2CUp_Bolted","Conn12_bar12_CDown_Bolted","Conn12_bar12_2CDown_Bolted",
                       "Conn12_bar1_LUp_Welded_CM66","Conn12_bar1_2LUp_Welded_CM66","Conn12_bar1_LDown_Welded_CM66","Conn12_bar1_2LDown_Welded_CM66",
                       "Conn12_bar1_CWeb_Welded_CM66","Conn12_bar1_2CWeb_Welded_CM66","Conn12_bar1_CUp_Welded_CM66","Conn12_bar1_2CUp_Welded_CM66",
                       "Conn12_bar1_CDown_Welded_CM66","Conn12_bar1_2CDown_Welded_CM66"
                };
                var chordConnectorsRightFlangeImages = new string[]
                {
                        "Conn12_bar2_LUp_Welded","Conn12_bar2_2LUp_Welded","Conn12_bar2_LDown_Welded","Conn12_bar2_2LDown_Welded",
                        "Conn12_bar2_CWeb_Welded","Conn12_bar2_2CWeb_Welded","Conn12_bar2_CUp_Welded","Conn12_bar2_2CUp_Welded",
                        "Conn12_bar2_CDown_Welded","Conn12_bar2_2CDown_Welded","Conn12_bar2_LUp_Bolted","Conn12_bar2_2LUp_Bolted",
                        "Conn12_bar2_LDown_Bolted","Conn12_bar2_2LDown_Bolted","Conn12_bar2_CWeb_Bolted","Conn12_bar2_2CWeb_Bolted",
                        "Conn12_bar2_CUp_Bolted","Conn12_bar2_2CUp_Bolted","Conn12_bar2_CDown_Bolted","Conn12_bar2_2CDown_Bolted" ,
                        "Conn12_bar2_LUp_Welded_CM66","Conn12_bar2_2LUp_Welded_CM66","Conn12_bar2_LDown_Welded_CM66","Conn12_bar2_2LDown_Welded_CM66",
                       "Conn12_bar2_CWeb_Welded_CM66","Conn12_bar2_2CWeb_Welded_CM66","Conn12_bar2_CUp_Welded_CM66","Conn12_bar2_2CUp_Welded_CM66",
                       "Conn12_bar2_CDown_Welded_CM66","Conn12_bar2_2CDown_Welded_CM66"
                };

                // In this BarConn table the last ten entries are the first ten Welded names again,
                // keeping the table at thirty entries like the Conn12 tables.
                var chordConnectorsLeftDiagImages = new string[]
                {
                        "BarConn_bar3_LUp_Welded","BarConn_bar3_2LUp_Welded","BarConn_bar3_LDown_Welded","BarConn_bar3_2LDown_Welded",
                        "BarConn_bar3_CWeb_Welded","BarConn_bar3_2CWeb_Welded","BarConn_bar3_CUp_Welded","BarConn_bar3_2CUp_Welded",
                        "BarConn_bar3_CDown_Welded","BarConn_bar3_2CDown_Welded","BarConn_bar3_LUp_Bolted","BarConn_bar3_2LUp_Bolted",
                        "BarConn_bar3_LDown_Bolted","BarConn_bar3_2LDown_Bolted","BarConn_bar3_CWeb_Bolted","BarConn_bar3_2CWeb_Bolted",
                        "BarConn_bar3_CUp_Bolted","BarConn_bar3_2CUp_Bolted","BarConn_bar3_CDown_Bolted","BarConn_bar3_2CDown_Bolted",
                        "BarConn_bar3_LUp_Welded","BarConn_bar3_2LUp_Welded","BarConn_bar3_LDown_Welded","BarConn_bar3_2LDown_Welded",
                        "BarConn_bar3_CWeb_Welded","BarConn_bar3_2CWeb_Welded","BarConn_bar3_CUp_Welded","BarConn_bar3_2CUp_Welded",
                        "BarConn_bar3_CDown_Welded","BarConn_bar3_2CDown_Welded"

                };
                var chordConnectorsRightDiagImages = new string[]
                {
                        "BarConn_bar5_LUp_Welded","BarConn_bar5_2LUp_Welded","BarConn_bar5_LDown_Welded","BarConn_bar5_2LDown_Welded",
                        "BarConn_bar5_CWeb_Welded","BarConn_bar5_2CWeb_Welded","BarConn_bar5_CUp_Welded","BarConn_bar5_2CUp_Welded",
                        "BarConn_bar5_CDown_Welded","BarConn_bar5_2CDown_Welded","BarConn_bar5_LUp_Bolted","BarConn_bar5_2LUp_Bolted",
                        "BarConn_bar5_LDown_Bolted","BarConn_bar5_2LDown_Bolted","BarConn_bar5_CWeb_Bolted","BarConn_bar5_2CWeb_Bolted",
                        "BarConn_bar5_CUp_Bolted","BarConn_bar5_2CUp_Bolted","BarConn_bar5_CDown_Bolted","BarConn_bar5_2CDown_Bolted",
                        "BarConn_bar5_LUp_Welded","BarConn_bar5_2LUp_Welded","BarConn_bar5_LDown_Welded","BarConn_bar5_2LDown_Welded",
                        "BarConn_bar5_CWeb_Welded","BarConn_bar5_2CWeb_Welded","BarConn_bar5_CUp_Welded","BarConn_bar5_2CUp_Welded",
                        "BarConn_bar5_CDown_Welded","BarConn_bar5_2CDown_Welded"

                };
                var chordConnectorsPostImages = new string[]
                {
                        "BarConn_bar4_LUp_Welded","BarConn_bar4_2LUp_Welded","BarConn_bar4_LDown_Welded","BarConn_bar4_2LDown_Welded",
                        "BarConn_bar4_CWeb_Welded","BarConn_bar4_2CWeb_Welded","BarConn_bar4_CUp_Welded","BarConn_bar4_2CUp_Welded",
                        "BarConn_bar4_CDown_Welded","BarConn_bar4_2CDown_Welded","BarConn_bar4_LUp_Bolted","BarConn_bar4_2LUp_Bolted",
                        "BarConn_bar4_LDown_Bolted","BarConn_bar4_2LDown_Bolted","BarConn_bar4_CWeb_Bolted","BarConn_bar4_2CWeb_Bolted",
                       "BarConn_bar4_CUp_Bolted","BarConn_bar4_2CUp_Bolted","BarConn_bar4_CDown_Bolted","BarConn_bar4_2CDown_Bolted",
                       "BarConn_bar4_LUp_Welded","BarConn_bar4_2LUp_Welded","BarConn_bar4_LDown_Welded","BarConn_bar4_2LDown_Welded",
                        "BarConn_bar4_CWeb_Welded","BarConn_bar4_2CWeb_Welded","BarConn_bar4_CUp_Welded","BarConn_bar4_2CUp_Welded",
                        "BarConn_bar4_CDown_Welded","BarConn_bar4_2CDown_Welded"
                };

                // On the diagonal connector page the flange and post tables use BarConn names and
                // only the two diagonal tables use Conn35 names.
                var diagonalConnectorsLeftFlangeImages = new string[]
                {
                        "BarConn_bar1_LUp_Welded","BarConn_bar1_2LUp_Welded","BarConn_bar1_LDown_Welded","BarConn_bar1_2LDown_Welded",
                        "BarConn_bar1_CWeb_Welded","BarConn_bar1_2CWeb_Welded","BarConn_bar1_CUp_Welded","BarConn_bar1_2CUp_Welded",
                        "BarConn_bar1_CDown_Welded","BarConn_bar1_2CDown_Welded","BarConn_bar1_LUp_Bolted","BarConn_bar1_2LUp_Bolted",
                        "BarConn_bar1_LDown_Bolted","BarConn_bar1_2LDown_Bolted","BarConn_bar1_CWeb_Bolted","BarConn_bar1_2CWeb_Bolted",
                       "BarConn_bar1_CUp_Bolted","BarConn_bar1_2CUp_Bolted","BarConn_bar1_CDown_Bolted","BarConn_bar1_2CDown_Bolted",
                       "BarConn_bar1_LUp_Welded","BarConn_bar1_2LUp_Welded","BarConn_bar1_LDown_Welded","BarConn_bar1_2LDown_Welded",
                        "BarConn_bar1_CWeb_Welded","BarConn_bar1_2CWeb_Welded","BarConn_bar1_CUp_Welded","BarConn_bar1_2CUp_Welded",
                        "BarConn_bar1_CDown_Welded","BarConn_bar1_2CDown_Welded"
                };

                var diagonalConnectorsContFlangeImages = new string[]
                {
                        "BarConn_bar12_LUp_Welded","BarConn_bar12_2LUp_Welded","BarConn_bar12_LDown_Welded","BarConn_bar12_2LDown_Welded",
                        "BarConn_bar12_CWeb_Welded","BarConn_bar12_2CWeb_Welded","BarConn_bar12_CUp_Welded","BarConn_bar12_2CUp_Welded",
                        "BarConn_bar12_CDown_Welded","BarConn_bar12_2CDown_Welded","BarConn_bar12_LUp_Bolted","BarConn_bar12_2LUp_Bolted",
                        "BarConn_bar12_LDown_Bolted","BarConn_bar12_2LDown_Bolted","BarConn_bar12_CWeb_Bolted","BarConn_bar12_2CWeb_Bolted",
                       "BarConn_bar12_CUp_Bolted","BarConn_bar12_2CUp_Bolted","BarConn_bar12_CDown_Bolted","BarConn_bar12_2CDown_Bolted",
                       "BarConn_bar12_LUp_Welded","BarConn_bar12_2LUp_Welded","BarConn_bar12_LDown_Welded","BarConn_bar12_2LDown_Welded",
                        "BarConn_bar12_CWeb_Welded","BarConn_bar12_2CWeb_Welded","BarConn_bar12_CUp_Welded","BarConn_bar12_2CUp_Welded",
                        "BarConn_bar12_CDown_Welded","BarConn_bar12_2CDown_Welded"
                };
                var diagonalConnectorsRightFlangeImages = new string[]
                {
                        "BarConn_bar2_LUp_Welded","BarConn_bar2_2LUp_Welded","BarConn_bar2_LDown_Welded","BarConn_bar2_2LDown_Welded",
                        "BarConn_bar2_CWeb_Welded","BarConn_bar2_2CWeb_Welded","BarConn_bar2_CUp_Welded","BarConn_bar2_2CUp_Welded",
                        "BarConn_bar2_CDown_Welded","BarConn_bar2_2CDown_Welded","BarConn_bar2_LUp_Bolted","BarConn_bar2_2LUp_Bolted",
                        "BarConn_bar2_LDown_Bolted","BarConn_bar2_2LDown_Bolted","BarConn_bar2_CWeb_Bolted","BarConn_bar2_2CWeb_Bolted",
                       "BarConn_bar2_CUp_Bolted","BarConn_bar2_2CUp_Bolted","BarConn_bar2_CDown_Bolted","BarConn_bar2_2CDown_Bolted",
                       "BarConn_bar2_LUp_Welded","BarConn_bar2_2LUp_Welded","BarConn_bar2_LDown_Welded","BarConn_bar2_2LDown_Welded",
                        "BarConn_bar2_CWeb_Welded","BarConn_bar2_2CWeb_Welded","BarConn_bar2_CUp_Welded","BarConn_bar2_2CUp_Welded",
                        "BarConn_bar2_CDown_Welded","BarConn_bar2_2CDown_Welded"
                };

                var diagonalConnectorsLeftDiagImages = new string[]
                {
                        "Conn35_bar3_LUp_Welded","Conn35_bar3_2LUp_Welded","Conn35_bar3_LDown_Welded","Conn35_bar3_2LDown_Welded",
                        "Conn35_bar3_CWeb_Welded","Conn35_bar3_2CWeb_Welded","Conn35_bar3_CUp_Welded","Conn35_bar3_2CUp_Welded",
                        "Conn35_bar3_CDown_Welded","Conn35_bar3_2CDown_Welded","Conn35_bar3_LUp_Bolted","Conn35_bar3_2LUp_Bolted",
                        "Conn35_bar3_LDown_Bolted","Conn35_bar3_2LDown_Bolted","Conn35_bar3_CWeb_Bolted","Conn35_bar3_2CWeb_Bolted",
                       "Conn35_bar3_CUp_Bolted","Conn35_bar3_2CUp_Bolted","Conn35_bar3_CDown_Bolted","Conn35_bar3_2CDown_Bolted",
                       "Conn35_bar3_LUp_Welded_CM66","Conn35_bar3_2LUp_Welded_CM66","Conn35_bar3_LDown_Welded_CM66","Conn35_bar3_2LDown_Welded_CM66",
                       "Conn35_bar3_CWeb_Welded_CM66","Conn35_bar3_2CWeb_Welded_CM66","Conn35_bar3_CUp_Welded_CM66","Conn35_bar3_2CUp_Welded_CM66",
                       "Conn35_bar3_CDown_Welded_CM66","Conn35_bar3_2CDown_Welded_CM66"
                };
                var diagonalConnectorsRightDiagImages = new string[]
                {
                        "Conn35_bar5_LUp_Welded","Conn35_bar5_2LUp_Welded","Conn35_bar5_LDown_Welded","Conn35_bar5_2LDown_Welded",
                        "Conn35_bar5_CWeb_Welded","Conn35_bar5_2CWeb_Welded","Conn35_bar5_CUp_Welded","Conn35_bar5_2CUp_Welded",
                        "Conn35_bar5_CDown_Welded","Conn35_bar5_2CDown_Welded","Conn35_bar5_LUp_Bolted","Conn35_bar5_2LUp_Bolted",
                        "Conn35_bar5_LDown_Bolted","Conn35_bar5_2LDown_Bolted","Conn35_bar5_CWeb_Bolted","Conn35_bar5_2CWeb_Bolted",
                      "Conn35_bar5_CUp_Bolted","Conn35_bar5_2CUp_Bolted","Conn35_bar5_CDown_Bolted","Conn35_bar5_2CDown_Bolted",
                       "Conn35_bar5_LUp_Welded_CM66","Conn35_bar5_2LUp_Welded_CM66","Conn35_bar5_LDown_Welded_CM66","Conn35_bar5_2LDown_Welded_CM66",
                       "Conn35_bar5_CWeb_Welded_CM66","Conn35_bar5_2CWeb_Welded_CM66","Conn35_bar5_CUp_Welded_CM66","Conn35_bar5_2CUp_Welded_CM66",
                       "Conn35_bar5_CDown_Welded_CM66","Conn35_bar5_2CDown_Welded_CM66"
                };
                var diagonalConnectorsPostImages = new string[]
                {
                        "BarConn_bar4_LUp_Welded","BarConn_bar4_2LUp_Welded","BarConn_bar4_LDown_Welded","BarConn_bar4_2LDown_Welded",
                        "BarConn_bar4_CWeb_Welded","BarConn_bar4_2CWeb_Welded","BarConn_bar4_CUp_Welded","BarConn_bar4_2CUp_Welded",
                        "BarConn_bar4_CDown_Welded","BarConn_bar4_2CDown_Welded","BarConn_bar4_LUp_Bolted","BarConn_bar4_2LUp_Bolted",
                        "BarConn_bar4_LDown_Bolted","BarConn_bar4_2LDown_Bolted","BarConn_bar4_CWeb_Bolted","BarConn_bar4_2CWeb_Bolted",
                      "BarConn_bar4_CUp_Bolted","BarConn_bar4_2CUp_Bolted","BarConn_bar4_CDown_Bolted","BarConn_bar4_2CDown_Bolted",
                   "BarConn_bar4_LUp_Welded","BarConn_bar4_2LUp_Welded","BarConn_bar4_LDown_Welded","BarConn_bar4_2LDown_Welded",
                        "BarConn_bar4_CWeb_Welded","BarConn_bar4_2CWeb_Welded","BarConn_bar4_CUp_Welded","BarConn_bar4_2CUp_Welded",
                        "BarConn_bar4_CDown_Welded","BarConn_bar4_2CDown_Welded"
                };
                // On the post connector page every table uses BarConn names except the post table,
                // which uses Conn4 names with the _CM66 block.
                var postConnectorsLeftFlangeImages = new string[]
                {
                        "BarConn_bar1_LUp_Welded","BarConn_bar1_2LUp_Welded","BarConn_bar1_LDown_Welded","BarConn_bar1_2LDown_Welded",
                        "BarConn_bar1_CWeb_Welded","BarConn_bar1_2CWeb_Welded","BarConn_bar1_CUp_Welded","BarConn_bar1_2CUp_Welded",
                        "BarConn_bar1_CDown_Welded","BarConn_bar1_2CDown_Welded","BarConn_bar1_LUp_Bolted","BarConn_bar1_2LUp_Bolted",
                        "BarConn_bar1_LDown_Bolted","BarConn_bar1_2LDown_Bolted","BarConn_bar1_CWeb_Bolted","BarConn_bar1_2CWeb_Bolted",
                      "BarConn_bar1_CUp_Bolted","BarConn_bar1_2CUp_Bolted","BarConn_bar1_CDown_Bolted","BarConn_bar1_2CDown_Bolted",
                   "BarConn_bar1_LUp_Welded","BarConn_bar1_2LUp_Welded","BarConn_bar1_LDown_Welded","BarConn_bar1_2LDown_Welded",
                        "BarConn_bar1_CWeb_Welded","BarConn_bar1_2CWeb_Welded","BarConn_bar1_CUp_Welded","BarConn_bar1_2CUp_Welded",
                        "BarConn_bar1_CDown_Welded","BarConn_bar1_2CDown_Welded"
                };

                var postConnectorsContFlangeImages = new string[]
                {
                        "BarConn_bar12_LUp_Welded","BarConn_bar12_2LUp_Welded","BarConn_bar12_LDown_Welded","BarConn_bar12_2LDown_Welded",
                        "BarConn_bar12_CWeb_Welded","BarConn_bar12_2CWeb_Welded","BarConn_bar12_CUp_Welded","BarConn_bar12_2CUp_Welded",
                        "BarConn_bar12_CDown_Welded","BarConn_bar12_2CDown_Welded","BarConn_bar12_LUp_Bolted","BarConn_bar12_2LUp_Bolted",
                        "BarConn_bar12_LDown_Bolted","BarConn_bar12_2LDown_Bolted","BarConn_bar12_CWeb_Bolted","BarConn_bar12_2CWeb_Bolted",
                      "BarConn_bar12_CUp_Bolted","BarConn_bar12_2CUp_Bolted","BarConn_bar12_CDown_Bolted","BarConn_bar12_2CDown_Bolted",
                   "BarConn_bar12_LUp_Welded","BarConn_bar12_2LUp_Welded","BarConn_bar12_LDown_Welded","BarConn_bar12_2LDown_Welded",
                        "BarConn_bar12_CWeb_Welded","BarConn_bar12_2CWeb_Welded","BarConn_bar12_CUp_Welded","BarConn_bar12_2CUp_Welded",
                        "BarConn_bar12_CDown_Welded","BarConn_bar12_2CDown_Welded"
                };
                var postConnectorsRightFlangeImages = new string[]
                {
                        "BarConn_bar2_LUp_Welded","BarConn_bar2_2LUp_Welded","BarConn_bar2_LDown_Welded","BarConn_bar2_2LDown_Welded",
                        "BarConn_bar2_CWeb_Welded","BarConn_bar2_2CWeb_Welded","BarConn_bar2_CUp_Welded","BarConn_bar2_2CUp_Welded",
                        "BarConn_bar2_CDown_Welded","BarConn_bar2_2CDown_Welded","BarConn_bar2_LUp_Bolted","BarConn_bar2_2LUp_Bolted",
                        "BarConn_bar2_LDown_Bolted","BarConn_bar2_2LDown_Bolted","BarConn_bar2_CWeb_Bolted","BarConn_bar2_2CWeb_Bolted",
                      "BarConn_bar2_CUp_Bolted","BarConn_bar2_2CUp_Bolted","BarConn_bar2_CDown_Bolted","BarConn_bar2_2CDown_Bolted",
                   "BarConn_bar2_LUp_Welded","BarConn_bar2_2LUp_Welded","BarConn_bar2_LDown_Welded","BarConn_bar2_2LDown_Welded",
                        "BarConn_bar2_CWeb_Welded","BarConn_bar2_2CWeb_Welded","BarConn_bar2_CUp_Welded","BarConn_bar2_2CUp_Welded",
                        "BarConn_bar2_CDown_Welded","BarConn_bar2_2CDown_Welded"
                };

                var postConnectorsLeftDiagImages = new string[]
                {
                        "BarConn_bar3_LUp_Welded","BarConn_bar3_2LUp_Welded","BarConn_bar3_LDown_Welded","BarConn_bar3_2LDown_Welded",
                        "BarConn_bar3_CWeb_Welded","BarConn_bar3_2CWeb_Welded","BarConn_bar3_CUp_Welded","BarConn_bar3_2CUp_Welded",
                        "BarConn_bar3_CDown_Welded","BarConn_bar3_2CDown_Welded","BarConn_bar3_LUp_Bolted","BarConn_bar3_2LUp_Bolted",
                        "BarConn_bar3_LDown_Bolted","BarConn_bar3_2LDown_Bolted","BarConn_bar3_CWeb_Bolted","BarConn_bar3_2CWeb_Bolted",
                      "BarConn_bar3_CUp_Bolted","BarConn_bar3_2CUp_Bolted","BarConn_bar3_CDown_Bolted","BarConn_bar3_2CDown_Bolted",
                   "BarConn_bar3_LUp_Welded","BarConn_bar3_2LUp_Welded","BarConn_bar3_LDown_Welded","BarConn_bar3_2LDown_Welded",
                        "BarConn_bar3_CWeb_Welded","BarConn_bar3_2CWeb_Welded","BarConn_bar3_CUp_Welded","BarConn_bar3_2CUp_Welded",
                        "BarConn_bar3_CDown_Welded","BarConn_bar3_2CDown_Welded"
                };

                var postConnectorsRightDiagImages = new string[]
                {
                        "BarConn_bar5_LUp_Welded","BarConn_bar5_2LUp_Welded","BarConn_bar5_LDown_Welded","BarConn_bar5_2LDown_Welded",
                        "BarConn_bar5_CWeb_Welded","BarConn_bar5_2CWeb_Welded","BarConn_bar5_CUp_Welded","BarConn_bar5_2CUp_Welded",
                        "BarConn_bar5_CDown_Welded","BarConn_bar5_2CDown_Welded","BarConn_bar5_LUp_Bolted","BarConn_bar5_2LUp_Bolted",
                        "BarConn_bar5_LDown_Bolted","BarConn_bar5_2LDown_Bolted","BarConn_bar5_CWeb_Bolted","BarConn_bar5_2CWeb_Bolted",
                      "BarConn_bar5_CUp_Bolted","BarConn_bar5_2CUp_Bolted","BarConn_bar5_CDown_Bolted","BarConn_bar5_2CDown_Bolted",
                   "BarConn_bar5_LUp_Welded","BarConn_bar5_2LUp_Welded","BarConn_bar5_LDown_Welded","BarConn_bar5_2LDown_Welded",
                        "BarConn_bar5_CWeb_Welded","BarConn_bar5_2CWeb_Welded","BarConn_bar5_CUp_Welded","BarConn_bar5_2CUp_Welded",
                        "BarConn_bar5_CDown_Welded","BarConn_bar5_2CDown_Welded"
                };
                var postConnectorsPostImages = new string[]
                {
                        "Conn4_bar4_LUp_Welded","Conn4_bar4_2LUp_Welded","Conn4_bar4_LDown_Welded","Conn4_bar4_2LDown_Welded",
                        "Conn4_bar4_CWeb_Welded","Conn4_bar4_2CWeb_Welded","Conn4_bar4_CUp_Welded","Conn4_bar4_2CUp_Welded",
                        "Conn4_bar4_CDown_Welded","Conn4_bar4_2CDown_Welded","Conn4_bar4_LUp_Bolted","Conn4_bar4_2LUp_Bolted",
                        "Conn4_bar4_LDown_Bolted","Conn4_bar4_2LDown_Bolted","Conn4_bar4_CWeb_Bolted","Conn4_bar4_2CWeb_Bolted",
                      "Conn4_bar4_CUp_Bolted","Conn4_bar4_2CUp_Bolted","Conn4_bar4_CDown_Bolted","Conn4_bar4_2CDown_Bolted",
                       "Conn4_bar4_LUp_Welded_CM66","Conn4_bar4_2LUp_Welded_CM66","Conn4_bar4_LDown_Welded_CM66","Conn4_bar4_2LDown_Welded_CM66",
                       "Conn4_bar4_CWeb_Welded_CM66","Conn4_bar4_2CWeb_Welded_CM66","Conn4_bar4_CUp_Welded_CM66","Conn4_bar4_2CUp_Welded_CM66",
                       "Conn4_bar4_CDown_Welded_CM66","Conn4_bar4_2CDown_Welded_CM66"
                };
                // As with the bar pages, five of the six tables are checked and the
                // continuous-flange table is not.
                CheckBitmap(chordConnectorsLeftFlangeImages, checkSteelGussSources);
                CheckBitmap(chordConnectorsRightFlangeImages, checkSteelGussSources);
                CheckBitmap(chordConnectorsLeftDiagImages, checkSteelGussSources);
                CheckBitmap(chordConnectorsPostImages, checkSteelGussSources);
                CheckBitmap(chordConnectorsRightDiagImages, checkSteelGussSources);
                m_CtrlChordConnectors = new UsrCtrlChordConnectors();
                // Connector managers receive null instead of an offset-name array, and
                // SetParameters takes the manager and the section value but no position image
                // list.
                m_CtrlChordConnectors.SetParameters(this, new BarsBitmapManager(this, chordConnectorsLeftFlangeImages, chordConnectorsRightFlangeImages, chordConnectorsContFlangeImages, chordConnectorsLeftDiagImages, chordConnectorsPostImages, chordConnectorsRightDiagImages, null, DiagSections.flange), DiagSections.flange);

                CheckBitmap(diagonalConnectorsLeftFlangeImages, checkSteelGussSources);
                CheckBitmap(diagonalConnectorsRightFlangeImages, checkSteelGussSources);
                CheckBitmap(diagonalConnectorsLeftDiagImages, checkSteelGussSources);
                CheckBitmap(diagonalConnectorsPostImages, checkSteelGussSources);
                CheckBitmap(diagonalConnectorsRightDiagImages, checkSteelGussSources);
                m_CtrlDiagonalsConnectors = new UsrCtrlChordConnectors();
                // The diagonal connector page gets its own tables with DiagSections.diag for both
                // the manager and the control.
                m_CtrlDiagonalsConnectors.SetParameters(this, new BarsBitmapManager(this, diagonalConnectorsLeftFlangeImages, diagonalConnectorsRightFlangeImages, diagonalConnectorsContFlangeImages, diagonalConnectorsLeftDiagImages, diagonalConnectorsPostImages, diagonalConnectorsRightDiagImages, null, DiagSections.diag), DiagSections.diag);

                CheckBitmap(postConnectorsLeftFlangeImages, checkSteelGussSources);
                CheckBitmap(postConnectorsRightFlangeImages, checkSteelGussSources);
                CheckBitmap(postConnectorsLeftDiagImages, checkSteelGussSources);
                CheckBitmap(postConnectorsPostImages, checkSteelGussSources);
                CheckBitmap(postConnectorsRightDiagImages, checkSteelGussSources);
                m_CtrlPostConnectors = new UsrCtrlChordConnectors();
                // The post connector page gets its own tables with DiagSections.post for both the
                // manager and the control.
                m_CtrlPostConnectors.SetParameters(this, new BarsBitmapManager(this, postConnectorsLeftFlangeImages, postConnectorsRightFlangeImages, postConnectorsContFlangeImages, postConnectorsLeftDiagImages, postConnectorsPostImages, postConnectorsRightDiagImages, null, DiagSections.post), DiagSections.post);



            }
            // Plate config
            {
                // Six plate configuration image names, checked against the project resources like
                // the bar tables when the flag is set.
                var plateConfigs = new[]
                {
                "Combo_Simple1_Bolts",
                "Combo_Simple2_Bolts",
                "Combo_Simple1_Corner_Welds",
                "Combo_Simple1_Flange_Welds",
                "Combo_Simple2_Corner_Welds",
                "Combo_Simple2_Flange_Welds"
          };
                CheckBitmap(plateConfigs, checkSteelGussSources);
                m_CtrlPlate = new UsrCtrlPlate();
                // Three plate images, whose second and third entries name the same resource;
                // plateImages itself is not passed through CheckBitmap.
                var plateImages = new[]
                {
                "BMP_Plate_Simple",
                "BMP_Plate",
                "BMP_Plate"

            };
                // The plate control receives the Data object and the project resource manager, the
                // same manager CheckBitmap looks names up in.
                m_CtrlPlate.SetParameters(
                    this,
                    Data,
                    plateImages,
                    plateConfigs,
                    Properties.Resources.ResourceManager);

                // Built with this extension and given no image tables here; it is the last control
                // created, so OnCreateLayout can only run safely after this line.
                m_CtrlPlateConnectors = new UsrCtrlPlateConnectors(this);
            }
        }

        /// <summary>
        /// Returns at once when checkBitmap is false. Otherwise it looks up each name in order and
        /// throws at the first one with no resource, so an empty array always passes. Example: for
        /// the names A and B with true, where A exists and B does not, A resolves and the exception
        /// is raised on B.
        /// </summary>
        static void CheckBitmap(string[] arr, bool checkBitmap)
        {
            if (checkBitmap)
            {
                foreach (var resource in arr)
                {
                    // ResourceManager.GetObject returns null rather than throwing when no resource
                    // has that name, which is what the null test below relies on.
                    var bmp = Properties.Resources.ResourceManager.GetObject(resource);
                    if (bmp == null)
                        throw new Exception("Non existing bitmap id!");
                }
            }
        }


    }
}
