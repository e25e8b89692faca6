/*
 * An owner-drawn combo box that paints each item as an image from its ImageList or as text,
 * scaling bitmap images to the screen DPI. OnDrawItem chooses per item. A negative index draws the
 * control's Text. An ImageComboItem draws only its image when it has one, and otherwise its text
 * in the item colour, bold when marked. Any other item draws its ToString. GetDpiFactor measures
 * screen DPI against 96 and feeds both AdjustToCurrentResolution and the per-image scaling done
 * with ResizeBitmap.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using REX.Controls.Forms;
using System.ComponentModel;

namespace REX.Common.Engine.Controls
{
	/// <summary>
    /// Summary description for ComboBoxImage.
    /// ComboBox with image items.
    /// </summary>
    internal class ComboBoxImage : ComboBox
	{
        /// <summary>
        /// Selects which axis GetDpiFactor reads: DIR_X for horizontal DPI, DIR_Y for vertical.
        /// </summary>
        public enum DIR
        {
            DIR_X,
            DIR_Y
        }

		/// <summary>
		/// Images are looked up by ImageComboItem.ImageIndex, and ImageSize.Width is also the left
		/// indent for every text item, with or without an image.
		/// </summary>
		ImageList imgs = new ImageList();

		/// <summary>  
        /// Constructor.
        /// </summary>
        public ComboBoxImage()
		{
            // Owner drawing is what makes OnDrawItem run; IntegralHeight off stops the list from
            // resizing itself to whole items.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.IntegralHeight = false;

		}

        /// <summary>  
        /// Gets or sets the image list of this ComboBoxImage
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ImageList ImageList
        {
            get { return imgs; }
            set { imgs = value; }
        }

        /// <summary>  
        /// Adjust this Control to the current DPI of the system.
        /// </summary>
        public void AdjustToCurrentResolution()
        {
            double yDpiFactor = GetDpiFactor(DIR.DIR_Y);

            // Scales from the current value, so each call compounds: at 144 DPI the factor is 1.5
            // and a height of 16 becomes 24, then 36 on a second call.
            this.ItemHeight = (int)(this.ItemHeight * yDpiFactor);

            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownHeight = (int) (this.DropDownHeight * yDpiFactor);
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        /// <summary>  
        /// Draws the items.
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            
            // No item is being drawn here, so the control's own Text is painted, indented like
            // item text.
            if (e.Index < 0)
            {
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(this.Text, e.Font,
                    brush,
                    e.Bounds.Left + imgs.ImageSize.Width,
                    e.Bounds.Top);
            }
            else if (this.Items[e.Index].GetType() == typeof(ImageComboItem))
            {

                ImageComboItem item = (ImageComboItem)this.Items[e.Index];

                // Transparent is ImageComboItem's default colour and means "use the control's
                // colour".
                Color clr = (item.ForeColor != System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Transparent) ?
                    item.ForeColor : e.ForeColor);

                // A new bold font exists only when Mark is set, which is why the dispose below
                // checks Mark and never disposes e.Font.
                Font font = (item.Mark ? new Font(e.Font, FontStyle.Bold) : e.Font);

                if (item.ImageIndex != -1)
                {

                    // Images that are not Bitmaps go to ImageList.Draw unscaled. The list hands
                    // out a copy of the image, released after drawing.
                    Bitmap image = imgs.Images[item.ImageIndex] as Bitmap;
                    if (image != null)
                    {
                        // DPI
                        int imageHeight = (int)(imgs.ImageSize.Height * GetDpiFactor(DIR.DIR_Y));
                        // Example: a 16x16 list at 120 DPI gives a factor of 1.25, so the image is
                        // drawn at 20x20.
                        int imageWidth = (int)(imgs.ImageSize.Width * GetDpiFactor(DIR.DIR_X));

                        // Centres vertically: a row 24 high with a 20-high image gives an offset
                        // of 2; odd remainders are truncated by the int cast.
                        using (Image scaledImg = ResizeBitmap(image, imageWidth, imageHeight))
                        e.Graphics.DrawImage(scaledImg, e.Bounds.Left,
                            e.Bounds.Top + (int)((0.5) * (e.Bounds.Height - scaledImg.Height)));
                    }
                    else
                    {
                        ImageList.Draw(e.Graphics, e.Bounds.Left,
                            e.Bounds.Top + (int)((0.5) * (e.Bounds.Height - imgs.ImageSize.Height)),
                            item.ImageIndex);
                    }
                    image?.Dispose();
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(clr))
                    e.Graphics.DrawString(item.Text, font,
                        brush,
                        e.Bounds.Left + imgs.ImageSize.Width,
                        e.Bounds.Top);
                }
                if (item.Mark) font.Dispose();
            }
            else
            {
                    using (SolidBrush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font,
                    brush,
                                        e.Bounds.Left + imgs.ImageSize.Width,
                    e.Bounds.Top);
                
            }
            // Drawn after the item content so the focus rectangle stays on top.
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }


        private static double GetDpiFactor(DIR dir)
        {
            // Stays 1.0 if dir matches neither case; the Graphics for a zero handle measures the
            // screen.
            double result = 1.0;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                switch(dir){
                    case DIR.DIR_X:
                        result = g.DpiX / 96;
                        break;
                    case DIR.DIR_Y:
                        result = g.DpiY / 96;
                        break;
               }
            }

            return result;
        }

        /// <summary>
        /// Stretches to exactly newWidth by newHeight, ignoring aspect ratio; the caller owns the
        /// returned bitmap and must dispose it.
        /// </summary>
        private Bitmap ResizeBitmap(Bitmap orginalBitmap, int newWidth, int newHeight)
        {
            Bitmap result = new Bitmap(newWidth, newHeight);
            using (Graphics newGraphics = Graphics.FromImage(result))
            {
                newGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // Nearest-neighbour sampling keeps pixel edges hard instead of blurring them when
                // enlarged.
                newGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                newGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                newGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                newGraphics.DrawImage(orginalBitmap, new Rectangle(0, 0, newWidth, newHeight));
            }
            return result;
        }
    }
}
