using System.Drawing;
using REX.Controls.Forms;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Item type given special drawing by ComboBoxImage.
    /// </summary>
    public class ImageComboItem
    {
        #region private fields

        private object _tag = null;
        private string _text = "";
        private bool _mark = false;
        /// <summary>
        /// Transparent means "use the list's ForeColor".
        /// </summary>
        private Color _forecolor = Color.FromKnownColor(KnownColor.Transparent);
        /// <summary>
        /// -1 means no image, and the text is drawn instead.
        /// </summary>
        private int _imageindex = -1;

        #endregion

        #region constructors

        public ImageComboItem()
        {
        }

        public ImageComboItem(string Text)
        {
            _text = Text;
        }

        /// <summary>
        /// Image-only item: the text is empty, so ToString returns "".
        /// </summary>
        public ImageComboItem(int ImageIndex)
        {
            _text = "";
            _imageindex = ImageIndex;
        }

        public ImageComboItem(string Text, int ImageIndex)
        {
            _text = Text;
            _imageindex = ImageIndex;

        }

        public ImageComboItem(string Text, int ImageIndex, bool Mark)
        {
            _text = Text;
            _imageindex = ImageIndex;
            _mark = Mark;

        }

        public ImageComboItem(string Text, int ImageIndex, bool Mark, Color ForeColor)
        {
            _text = Text;
            _imageindex = ImageIndex;
            _mark = Mark;
            _forecolor = ForeColor;
        }

        public ImageComboItem(string Text, int ImageIndex, bool Mark, Color ForeColor, object Tag)
        {
            _text = Text;
            _imageindex = ImageIndex;
            _mark = Mark;
            _forecolor = ForeColor;
            _tag = Tag;
        }
        #endregion

        #region public properties

        /// <summary>Gets or sets the ForeColor for the item.
        /// </summary> 
        public Color ForeColor
        {
            get { return _forecolor; }
            set { _forecolor = value; }
        }

        /// <summary>Gets or sets the ImageIndex for the item.
        /// </summary> 
        public int ImageIndex
        {
            get { return _imageindex; }
            set { _imageindex = value; }
        }

        /// <summary>Gets or sets the Mark for the item.
        /// </summary> 
        public bool Mark
        {
            get { return _mark; }
            set { _mark = value; }
        }

        /// <summary>Gets or sets the Tag for the item.
        /// </summary> 
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>Gets or sets the Text for the item.
        /// </summary> 
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        #endregion

        #region public methods
        /// <summary>Returns string that represents the current object.
        /// </summary> 
        public override string ToString()
        {
            // ComboBoxImage uses this for items that are not exactly ImageComboItem, and the base
            // ComboBox uses it for item text.
            return _text;
        }
        #endregion
    }
}
