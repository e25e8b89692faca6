// Stand-in for the extension framework (not available here): the base of an extension and of its
// pages, the parts the framework hands to it (layout, units, DFM, errors, context) and its point type.
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// The base of an extension. The framework (REXRunner) creates it with the application and
    /// calls the virtual methods in the framework's order; the base versions do nothing.
    /// </summary>
    public class REXExtension
    {
        public REXExtension(REXApplication App)
        {
            ThisApplication = App;
            App.Extension = this;
            Units = new REXUnits(App);
            DFM = new REXDFM(Units);
            Layout = new REXLayout(this);
            Robot = new REXRobot(App);
        }

        public REXApplication ThisApplication { get; }
        public REXExtensionContext ExtensionContext { get; } = new REXExtensionContext();
        public REXLayout Layout { get; }
        public REXUI UI { get; } = new REXUI();
        public REXDFM DFM { get; }
        public REXUnits Units { get; }
        public REXSystem System { get; } = new REXSystem();
        public REXRobot Robot { get; }

        public virtual bool Create() => true;
        public virtual void Setup() { }
        public virtual void OnCreate() { }
        public virtual void OnCreateDialogs() { }
        public virtual void OnCreateLayout() { }
        public virtual void OnSetDialogs() { }
        public virtual void OnSetData() { }
        public virtual bool OnCanRun() => true;
        public virtual void OnRun() { }
        public virtual void OnShowResults() { }
        public virtual bool OnCanClose(REXCanCloseType Type) => true;
        public virtual void OnClose() { }
        public virtual void OnActivateLayout(REXLayoutItem LItem, bool Activate) { }
        public virtual void OnErrorSelected(REXErrorsEventArgs e) { }
        public virtual string OnGetText(string Name) => Name;
        public virtual object Command(ref REXCommand CommandStruct) => null;
        public virtual object Event(ref REXEvent EventStruct) => null;
        public virtual REXExtensionForm GetForm() => null;
        public virtual REXExtensionControl GetControl() => null;
        public virtual REXData GetData() => null;
        public virtual REXResults GetResults() => null;

        /// <summary>The host's preferences changed: the display units are read again.</summary>
        public virtual void OnPreferencesChanged() => Units.ReadPreferences();

        /// <summary>Asks a yes/no question; true for yes.</summary>
        public bool RunQuestion(string Caption, string Question) =>
            ThisApplication.ShowMessage(Question, Caption, MessageBoxButtons.YesNo) == DialogResult.Yes;

        /// <summary>The owner for message boxes: the extension's window while it is shown, else none.</summary>
        public IWin32Window GetWindowForParent()
        {
            Form form = GetForm();
            return form != null && form.Visible ? form : null;
        }
    }

    /// <summary>A page (or part of one) of an extension.</summary>
    public class REXExtensionControl : UserControl
    {
        public REXExtensionControl() { }
        public REXExtensionControl(REXExtension Ext) { ThisExtension = Ext; }

        public REXExtension ThisExtension { get; set; }
    }

    /// <summary>A point of a section contour.</summary>
    public class REXxyz
    {
        public double x, y, z;
    }

    public class REXExtensionContext
    {
        public REXControlContext Control { get; } = new REXControlContext();
    }

    public class REXControlContext
    {
        /// <summary>How the host started the extension ("" when started by the user).</summary>
        public string RunContext { get; set; } = "";
        /// <summary>Whether the framework shows the errors dialog for the errors of the current step.</summary>
        public bool ShowErrorsDialog { get; set; } = true;
    }

    public class REXUI
    {
        /// <summary>Names of the window's commands (menu and tool-strip items) that are hidden.</summary>
        public HashSet<string> HiddenCommands { get; } = new HashSet<string>();
        public void HideCommand(string name) => HiddenCommands.Add(name);
    }

    public class REXSystem
    {
        public REXSystemBase SystemBase { get; } = new REXSystemBase();
    }

    public class REXSystemBase
    {
        public REXErrors Errors { get; } = new REXErrors();
    }

    /// <summary>The errors list of the current step.</summary>
    public class REXErrors
    {
        public List<(string Name, string Text, REXErrorLevel Level)> Items { get; } = new List<(string, string, REXErrorLevel)>();
        public void AddError(string Name, string Text, object Source, REXErrorLevel Level) => Items.Add((Name, Text, Level));
    }

    /// <summary>The host program of a host-bound extension.</summary>
    public class REXRobot
    {
        readonly REXApplication m_App;
        internal REXRobot(REXApplication app) { m_App = app; }
        /// <summary>The host's application object, as given to the framework.</summary>
        public object RobotApplication => m_App.HostApplication;
    }
}
