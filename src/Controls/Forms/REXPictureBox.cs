using System.Windows.Forms;

namespace REX.Controls.Forms
{
    /// <summary>
    /// The picture box of the pages: a plain PictureBox.
    /// </summary>
    public class REXPictureBox : PictureBox
    {
    }
}
