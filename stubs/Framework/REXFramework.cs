// Stand-in for the extension framework (not available here): the application the host hands to
// an extension, the extension's form, objects, data and results, its layout (pages) and the
// framework's enums and argument types.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;

namespace Autodesk.REX.Framework
{
    public enum REXInterfaceType { REX_COM, REX_INTERFACE_ROBOT, REX_INTERFACE_SOFIMSHC, OBJECT_WORK_ENVIRONMENT, form }
    public enum REXErrorLevel { REXERLEV_ERROR }
    public enum REXCommandType { CMD_ISENABLED, CMD_NOTIFICATION }
    public enum REXCanCloseType { PLUGIN_OK, PLUGIN_CANCEL, PLUGIN_OPTION, PLUGIN_LAYOUT_CHANGED }

    public struct REXCommand
    {
        public REXCommand(REXCommandType command, object commandObject) { Command = command; CommandObject = commandObject; }
        public REXCommandType Command;
        public object CommandObject;
    }

    public struct REXEvent { }

    public class REXErrorsEventArgs : EventArgs { }

    /// <summary>
    /// What the host hands to the framework: its product type, its own application object
    /// (HostApplication, handed on as Extension.Robot.RobotApplication) and its preferences (the
    /// display unit of each unit type: change one, then notify "RASS:UnitsChanged").
    /// </summary>
    public class REXApplication
    {
        public REXApplication(REXInterfaceType productType, object hostApplication)
        {
            Context2 = new REXContext(productType);
            HostApplication = hostApplication;
            ShowMessage = (text, caption, buttons) => MessageBox.Show(Extension?.GetWindowForParent(), text, caption, buttons);
        }

        public REXContext Context2 { get; }
        public object HostApplication { get; }

        /// <summary>The display unit (a symbol of REXUnits' table) of each unit type.</summary>
        public Dictionary<EUnitType, string> DisplayUnits { get; } = new Dictionary<EUnitType, string>
        {
            [EUnitType.UT_LENGTH] = "mm", [EUnitType.UT_Length_Additional] = "mm", [EUnitType.Dimension] = "mm",
            [EUnitType.UT_Count] = "", [EUnitType.Dimensionless] = "", [EUnitType.UT_Angle] = "deg",
        };

        /// <summary>Shows the framework's message boxes (text, caption, buttons); a host without a user replaces it.</summary>
        public Func<string, string, MessageBoxButtons, DialogResult> ShowMessage { get; set; }

        internal REXExtension Extension;
        public REXExtension GetExtension() => Extension;
    }

    public class REXContext
    {
        internal REXContext(REXInterfaceType type) { Product = new REXProduct { Type = type }; }
        public REXProduct Product { get; }
    }

    public class REXProduct
    {
        public REXInterfaceType Type { get; internal set; }
    }

    /// <summary>The window of an extension; the framework adds the page list, the page and OK/Cancel.</summary>
    public class REXExtensionForm : Form
    {
        public REXExtensionForm() { }
        public REXExtensionForm(REXExtension Ext) { ThisExtension = Ext; }
        public REXExtension ThisExtension { get; set; }
    }

    /// <summary>An object that belongs to an extension.</summary>
    public class REXExtensionObject
    {
        public REXExtensionObject(REXExtension Ext) { ThisExtension = Ext; }
        public REXExtension ThisExtension { get; set; }
    }

    public class REXData : REXExtensionObject
    {
        public REXData(REXExtension Ext) : base(Ext) { }
    }

    public class REXResults : REXExtensionObject
    {
        public REXResults(REXExtension Ext) : base(Ext) { }
    }

    /// <summary>A page of the window: its name, list text and image, and its control.</summary>
    public class REXLayoutItem
    {
        public enum LayoutType { LTYPE_NORMALDIALOG }

        /// <summary>
        /// image: the item's own image, or null for the image at imageIndex in Layout.Images.
        /// The item starts listed; the extension hides the pages that do not apply.
        /// </summary>
        public REXLayoutItem(LayoutType type, string name, string parentName, string text, long options, Control control, Image image, int imageIndex)
        {
            Name = name;
            Text = text;
            Control = control;
            Image = image;
            ImageIndex = imageIndex;
            Visible = true;
        }

        public string Name { get; }
        public string Text { get; set; }
        public Control Control { get; }
        public Image Image { get; }
        public int ImageIndex { get; }
        /// <summary>Whether the page is listed; Layout.Setup shows a change.</summary>
        public bool Visible { get; set; }
    }

    /// <summary>The pages of the window and the selected one.</summary>
    public class REXLayout
    {
        readonly REXExtension m_Extension;
        readonly List<REXLayoutItem> m_Items = new List<REXLayoutItem>();

        internal REXLayout(REXExtension extension) { m_Extension = extension; }

        /// <summary>Occurs when the list or the selection changed (the window refreshes).</summary>
        public event EventHandler Changed;

        public IReadOnlyList<REXLayoutItem> Items => m_Items;
        public REXLayoutItem Current { get; private set; }
        /// <summary>The window's option flags.</summary>
        public long ConstOptions { get; set; }
        /// <summary>The images of the items (REXLayoutItem's imageIndex).</summary>
        public ImageList Images { get; set; }

        public void AddLayout(REXLayoutItem item) => m_Items.Add(item);

        public void Clear()
        {
            m_Items.Clear();
            Current = null;
        }

        public REXLayoutItem GetItem(string name) => m_Items.Find(i => i.Name == name);

        /// <summary>Makes the named page current: OnActivateLayout(old, false), then (new, true).</summary>
        public void SelectLayout(string name)
        {
            REXLayoutItem item = GetItem(name);
            if (item == null)
                return;
            if (Current != null)
                m_Extension.OnActivateLayout(Current, false);
            Current = item;
            m_Extension.OnActivateLayout(item, true);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Applies the items' Visible to the window.</summary>
        public void Setup() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
