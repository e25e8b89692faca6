using System.Windows.Forms;
using REX.Controls.Common;

namespace REX.Controls.Forms
{
    /// <summary>
    /// A ComboBox that carries the disabled-display mode REXTools.ChangeParamEnable gives it.
    /// </summary>
    public class REXComboBox : ComboBox
    {
        public EOnDisable OnDisableAction { get; set; }
    }
}
