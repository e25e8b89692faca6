using System.Drawing;
using System.Windows.Forms;
using REX.Common;

namespace REX.DSteelConnGussTruss
{
    /// <summary>
    /// The extension's main control: hands the framework the images of the layout items.
    /// </summary>
    internal class MainControl : REXExtensionControl
    {
        public MainControl(Extension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// One image a page, in the order of the image indices given to the layout items (L1 to L9).
        /// </summary>
        public void SetImageList()
        {
            var images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            foreach (var name in new[] { "BMP_Plate_Background", "BMP_Geom_bar12_Welded", "BMP_Geom_bar3_Welded", "BMP_Geom_bar4_Welded",
                "BMP_Geom_bar12_Bolted", "BMP_Geom_bar3_Bolted", "BMP_Geom_bar4_Bolted", "BMP_Plate", "BMP_Plate_Simple" })
                images.Images.Add((Bitmap)Properties.Resources.ResourceManager.GetObject(name));
            ThisExtension.Layout.Images = images;
        }
    }
}
