using Autodesk.REX.Framework;

namespace REX.DSteelConnGussTruss
{
    /// <summary>
    /// The extension's window; the framework lays the pages out in it.
    /// </summary>
    internal class MainForm : REXExtensionForm
    {
        public MainForm(Extension Ext)
            : base(Ext)
        {
            Name = "MainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        }
    }
}
