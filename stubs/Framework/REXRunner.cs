// Stand-in for the extension framework (not available here): the part that plays the framework.
// It creates an extension, calls it in the framework's order and shows its window. Each step
// can also be called on its own, without a message loop (tests).
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using REX.Common;

namespace Autodesk.REX.Framework
{
    public class REXRunner
    {
        ListView m_List;
        Panel m_Page;
        bool m_Refreshing, m_Closed;

        /// <summary>Creates the extension (its class may be internal) with the application.</summary>
        public REXRunner(Type extensionType, REXApplication application, string runContext = "")
        {
            Application = application;
            Extension = (REXExtension)Activator.CreateInstance(extensionType,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { application }, null);
            Extension.ExtensionContext.Control.RunContext = runContext;
        }

        public REXApplication Application { get; }
        public REXExtension Extension { get; }
        public REXExtensionForm Form { get; private set; }
        /// <summary>The extension's answer to CMD_ISENABLED "UserInterface" (null: no answer).</summary>
        public object UserInterface { get; private set; }

        /// <summary>Starts the extension and builds its window (not shown). False when Create fails.</summary>
        public bool Start()
        {
            BeginStep();
            if (!Extension.Create())
                return false;
            Extension.OnCreate();
            Extension.GetControl();
            Form = Extension.GetForm();
            Extension.OnCreateDialogs();
            Extension.OnCreateLayout();
            var command = new REXCommand(REXCommandType.CMD_ISENABLED, "UserInterface");
            UserInterface = Extension.Command(ref command);
            Extension.OnSetDialogs();
            BuildWindow();
            EndStep();
            return true;
        }

        /// <summary>Start, then the window until OK or Cancel; None when the extension disables its user interface.</summary>
        public DialogResult Run()
        {
            if (!Start() || false.Equals(UserInterface))
                return DialogResult.None;
            return Form.ShowDialog();
        }

        /// <summary>OK: pages to data, the question, the run and the results, then closing. False while the window stays.</summary>
        public bool Ok()
        {
            BeginStep();
            Extension.OnSetData();
            if (!Extension.OnCanRun())
            {
                EndStep();
                return false;
            }
            Extension.OnRun();
            Extension.OnShowResults();
            EndStep();
            return Close(REXCanCloseType.PLUGIN_OK, DialogResult.OK, true);
        }

        /// <summary>Cancel: closing without taking the pages' data.</summary>
        public bool Cancel() => Close(REXCanCloseType.PLUGIN_CANCEL, DialogResult.Cancel, true);

        /// <summary>A host event: Command(CMD_NOTIFICATION, name), on the window's thread.</summary>
        public object Notify(string name)
        {
            if (Form != null && Form.IsHandleCreated && Form.InvokeRequired)
                return Form.Invoke(new Func<string, object>(Notify), name);
            BeginStep();
            var command = new REXCommand(REXCommandType.CMD_NOTIFICATION, name);
            object result = Extension.Command(ref command);
            EndStep();
            return result;
        }

        bool Close(REXCanCloseType type, DialogResult result, bool closeForm)
        {
            if (!Extension.OnCanClose(type))
                return false;
            Extension.OnClose();
            m_Closed = true;
            if (Form != null && closeForm)
            {
                Form.DialogResult = result;
                Form.Close();
            }
            return true;
        }

        void BeginStep()
        {
            Extension.System.SystemBase.Errors.Items.Clear();
            Extension.ExtensionContext.Control.ShowErrorsDialog = true;
        }

        /// <summary>The standard errors dialog: the errors of the step, unless the extension cleared ShowErrorsDialog.</summary>
        void EndStep()
        {
            var errors = Extension.System.SystemBase.Errors.Items;
            if (errors.Count > 0 && Extension.ExtensionContext.Control.ShowErrorsDialog)
                Application.ShowMessage(string.Join(Environment.NewLine, errors.Select(e => e.Text)),
                    Extension.OnGetText("REX_ModuleDescription"), MessageBoxButtons.OK);
        }

        /// <summary>The window: the list of visible pages (text and image), the current page, OK and Cancel.</summary>
        void BuildWindow()
        {
            if (Form == null)
                return;
            m_List = new ListView { Dock = DockStyle.Left, Width = 200, View = View.Details, HeaderStyle = ColumnHeaderStyle.None,
                FullRowSelect = true, MultiSelect = false, HideSelection = false };
            m_List.Columns.Add("", 180);
            m_Page = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel" };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Form.Controls.AddRange(new Control[] { m_Page, m_List, buttons });

            Size page = new Size(400, 300);
            foreach (var item in Extension.Layout.Items.Where(i => i.Control != null))
                page = new Size(Math.Max(page.Width, item.Control.Width), Math.Max(page.Height, item.Control.Height));
            Form.ClientSize = new Size(m_List.Width + page.Width, page.Height + buttons.Height);
            Form.StartPosition = FormStartPosition.Manual;   // the extension places its window (Location)
            if (string.IsNullOrEmpty(Form.Text))
                Form.Text = Extension.OnGetText("REX_ModuleDescription");

            m_List.SelectedIndexChanged += (s, e) =>
            {
                if (!m_Refreshing && m_List.SelectedItems.Count == 1 && m_List.SelectedItems[0].Tag != Extension.Layout.Current)
                    Extension.Layout.SelectLayout(((REXLayoutItem)m_List.SelectedItems[0].Tag).Name);
            };
            ok.Click += (s, e) => Ok();
            cancel.Click += (s, e) => Cancel();
            Form.FormClosing += (s, e) => e.Cancel = !m_Closed && !Close(REXCanCloseType.PLUGIN_CANCEL, DialogResult.Cancel, false);
            Extension.Layout.Changed += (s, e) => RefreshWindow();
            RefreshWindow();
        }

        void RefreshWindow()
        {
            REXLayout layout = Extension.Layout;
            m_Refreshing = true;
            m_List.BeginUpdate();
            m_List.Items.Clear();
            var images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = layout.Images?.ImageSize ?? new Size(16, 16) };
            foreach (REXLayoutItem item in layout.Items.Where(i => i.Visible))
            {
                Image image = item.Image ?? (layout.Images != null && item.ImageIndex >= 0 && item.ImageIndex < layout.Images.Images.Count
                    ? layout.Images.Images[item.ImageIndex] : null);
                if (image != null)
                    images.Images.Add(image);
                m_List.Items.Add(new ListViewItem(item.Text, image != null ? images.Images.Count - 1 : -1)
                    { Tag = item, Selected = item == layout.Current });
            }
            m_List.SmallImageList = images;
            m_List.EndUpdate();

            Control control = layout.Current?.Control;
            if (m_Page.Controls.Count == 0 || m_Page.Controls[0] != control)
            {
                foreach (Control page in m_Page.Controls)
                    page.Visible = false;   // the page left is hidden (pages act on VisibleChanged)
                m_Page.Controls.Clear();
                if (control != null)
                {
                    control.Location = Point.Empty;
                    control.Visible = true;
                    m_Page.Controls.Add(control);
                }
            }
            m_Refreshing = false;
        }
    }
}
