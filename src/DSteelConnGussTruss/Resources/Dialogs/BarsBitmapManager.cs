/*
 * Builds a preview picture of a gusset-plate connection by stacking bitmap resources in a
 * PictureBox. The constructor stores caller-supplied arrays of resource names, one array per bar
 * slot, plus optional overlay names, and takes the shared Data object from the extension. Each
 * ManageBitmaps call reads the current bar settings from that Data, uses BarBmp to pick one
 * resource name per existing bar, then draws the background and the chosen members and overlays
 * onto a new bitmap. That bitmap then replaces the PictureBox background.
 */
using System.Drawing;
using System.Windows.Forms;
using REX.DSteelConnGuss;
using REX.DSteelConnGussTruss.Properties;
using DiagPosition = REX.DSteelConnGuss.Data.DiagPosition;
using static REX.DSteelConnGuss.Data;

namespace REX.DSteelConnGussTruss.Resources.Dialogs
{
    /// <summary>
    /// Holds no drawing state between calls apart from the name arrays and the Data reference, so
    /// every ManageBitmaps call redraws the whole preview from the current Data values.
    /// </summary>
    public class BarsBitmapManager
    {
        private DiagSections m_DiagSections;

        /// <summary>
        /// Each per-bar array is indexed by BarBmp using fixed offsets up to 29, so any array whose
        /// bar can reach a given branch must be at least that long.
        /// </summary>
        private string[] m_ContFlange_images;
        private string[] m_LeftFlange_images;
        private string[] m_RightFlange_images;
        private string[] m_LeftDiag_images;
        private string[] m_RightDiag_images;
        private string[] m_Post_images;
        /// <summary>
        /// Overlay names by slot: 0 left flange, 1 right flange, 2 left diagonal, 3 post, 4 right
        /// diagonal. The array may be null and any entry may be null; when it is non-null and a
        /// member in a slot is drawn, it must have an entry at that slot's index.
        /// </summary>
        private string[] m_ImgAdded;

        private Data m_Data;

        public BarsBitmapManager(REX.Common.REXExtension Ext,
                                 string[] leftFlange_images,
                                 string[] rightFlange_images,
                                 string[] contFlange_images, 
                                 string[] leftDiag_images,
                                 string[] post_images,
                                 string[] rightDiag_images,
                                 string[] imgAdded,
                                 DiagSections diagSections)
        {
            m_ContFlange_images = contFlange_images;
            m_LeftFlange_images = leftFlange_images;
            m_RightFlange_images = rightFlange_images;

            m_LeftDiag_images = leftDiag_images;
            m_RightDiag_images = rightDiag_images;

            m_Post_images = post_images;
            m_ImgAdded = imgAdded;

            m_DiagSections = diagSections;

            // Ext must be an Extension, or the cast throws; the Data object is kept by reference,
            // so later changes to it show up in the next ManageBitmaps call.
            m_Data = ((Extension)Ext).Data;
        }
        /// <summary>
        /// The flange choice depends on gussetFlange.isContinuous12line. When it is true, only the
        /// left slot is filled, from the continuous-flange array, and that picture uses overlay
        /// slot 0. When it is false, the left and right flanges are picked separately. A bar whose
        /// exist flag is false leaves its name null and is not drawn.
        /// </summary>
        public void ManageBitmaps(PictureBox pictureBox, bool isUseCM66)
        {
            var flangeLeft = m_Data.flangeLeft;
            var flangeRight = m_Data.flangeRight;
            var diagonalLeft = m_Data.diagonalLeft;
            var diagonalRight = m_Data.diagonalRight;
            var post = m_Data.post;

            string flangeLeftImage = null;
            string flangeRightImage = null;
            string diagonalLeftImage = null;
            string diagonalRightImage = null;
            string postImage = null;
            // модификация плоскости фасонки
            if (m_Data.gussetFlange.isContinuous12line)
            {
                if (flangeLeft.exist)
                {
                    flangeLeftImage = BarBmp(flangeLeft, m_ContFlange_images, isUseCM66);
                }
            }
            else
            {
                if (flangeLeft.exist)
                {
                    flangeLeftImage = BarBmp(flangeLeft, m_LeftFlange_images, isUseCM66);
                }
                if (flangeRight.exist)
                {
                    flangeRightImage = BarBmp(flangeRight, m_RightFlange_images, isUseCM66);
                }
            }

            // остальные плоскости
            if (diagonalLeft.exist)
            {
                // Diagonals and post are handled the same way whatever the flange mode is.
                diagonalLeftImage = BarBmp(diagonalLeft, m_LeftDiag_images, isUseCM66);
            }
            if (diagonalRight.exist)
            {
                diagonalRightImage = BarBmp(diagonalRight, m_RightDiag_images, isUseCM66);
            }
            if (post.exist)
            {
                postImage = BarBmp(post, m_Post_images, isUseCM66);
            }
            // объединение картинок
            Bitmap bmp = new Bitmap(pictureBox.Width, pictureBox.Height);
            // The new bitmap matches the PictureBox size. Every layer is drawn at the origin at
            // its own size, so the resources are expected to share one frame.
            Graphics g = Graphics.FromImage(bmp);

            // The background goes first, and each later DrawImage paints over it. Draw order is
            // left flange, right flange, left diagonal, post, right diagonal. Each overlay is
            // drawn right after its own member, so later members can cover earlier overlays.
            using (Bitmap background = Properties.Resources.BMP_Plate_Background)
                g.DrawImage(background, 0, 0);

            if (flangeLeftImage != null)
            {
                using (Bitmap member = (Bitmap)Properties.Resources.ResourceManager.GetObject(flangeLeftImage))
                    g.DrawImage(member, 0, 0);
                // The overlay is drawn only when its member was drawn. A member with no name in
                // this call also skips its overlay.
                if (m_ImgAdded != null && m_ImgAdded[0] != null)
                    using (Bitmap overlay = (Bitmap)Properties.Resources.ResourceManager.GetObject(m_ImgAdded[0]))
                        g.DrawImage(overlay, 0, 0); //flange_left
            }
            if (flangeRightImage != null)
            {
                using (Bitmap member = (Bitmap)Properties.Resources.ResourceManager.GetObject(flangeRightImage))
                    g.DrawImage(member, 0, 0);
                if (m_ImgAdded != null && m_ImgAdded[1] != null)
                    using (Bitmap overlay = (Bitmap)Properties.Resources.ResourceManager.GetObject(m_ImgAdded[1]))
                        g.DrawImage(overlay, 0, 0); //flange_right
            }
            if (diagonalLeftImage != null)
            {
                using (Bitmap member = (Bitmap)Properties.Resources.ResourceManager.GetObject(diagonalLeftImage))
                    g.DrawImage(member, 0, 0);
                if (m_ImgAdded != null && m_ImgAdded[2] != null)
                    using (Bitmap overlay = (Bitmap)Properties.Resources.ResourceManager.GetObject(m_ImgAdded[2]))
                        g.DrawImage(overlay, 0, 0); //diag_left
            }
            if (postImage != null)
            {
                using (Bitmap member = (Bitmap)Properties.Resources.ResourceManager.GetObject(postImage))
                    g.DrawImage(member, 0, 0);
                if (m_ImgAdded != null && m_ImgAdded[3] != null)
                    using (Bitmap overlay = (Bitmap)Properties.Resources.ResourceManager.GetObject(m_ImgAdded[3]))
                        g.DrawImage(overlay, 0, 0); //post
            }
            if (diagonalRightImage != null)
            {
                using (Bitmap member = (Bitmap)Properties.Resources.ResourceManager.GetObject(diagonalRightImage))
                    g.DrawImage(member, 0, 0);
                if (m_ImgAdded != null && m_ImgAdded[4] != null)
                    using (Bitmap overlay = (Bitmap)Properties.Resources.ResourceManager.GetObject(m_ImgAdded[4]))
                        g.DrawImage(overlay, 0, 0); //diag_right
            }

            // The Graphics is released before the bitmap is handed to the PictureBox.
            g.Dispose();
            // Assigning a new bitmap replaces the previous preview each call, and the previous one
            // is released.
            pictureBox.BackgroundImage?.Dispose();
            pictureBox.BackgroundImage = bmp;
        }        
        /// <summary>
        /// метод вычисляет имя картинки для элемента (поясной или раскосы)
        /// </summary>
        private string BarBmp(BarParams barParams, string[] images, bool isUseCM66)
        {            
            // Returns null when the bar does not exist or when its position or fixing type matches
            // no case. The caller then draws nothing for that slot.
            string img = null;

            bool isTube = false;
            bool isRoll3 = false;

            if (barParams.exist)
            {
                // These shape codes set one of two flags. isRoll3 is used only by the arm
                // positions and isTube only by web and flange positions. Any other code leaves
                // both false and selects the even entry of each pair.
                switch (barParams.bar.section.shapeType)
                {
                    case 6:
                    case 8:
                    case 9:
                    case 1108:
                    case 1109:
                        isRoll3 = true;
                        break;
                    case 39:
                    case 40:
                    case 1102:
                    case 1202:
                        isTube = true;
                        break;
                }

                // Index layout: welded names are at 0–9, bolted at 10–19, and welded names under
                // isUseCM66 at 20–29. Within each group, the arm and isosceles positions start at
                // 0, their rotated forms at 2, web at 4, flange at 6 and rotated flange at 8. The
                // flag adds 1.
                switch (barParams.bar.diagPosition)
                {
                    
                    case DiagPosition.long_arm:
                    case DiagPosition.short_arm:
                    case DiagPosition.isosceles:
                        switch (barParams.fixType)
                        {
                            case FixTypeParams.bolted:
                                // Bolted ignores isUseCM66. For example, short_arm bolted with an
                                // isRoll3 shape gives 10 + 0 + 1 = images[11].
                                if (isRoll3) img = images[11];
                                else img = images[10];
                                break;
                            case FixTypeParams.welded:
                                // For example, isosceles welded with isRoll3 and isUseCM66 gives
                                // 20 + 0 + 1 = images[21]; without isUseCM66 it gives images[1].
                                if (isRoll3) img = isUseCM66 ? images[21] : images[1];
                                else img = isUseCM66 ? images[20] : images[0];
                                break;
                        }
                        break;
                    case DiagPosition.long_arm_rot:
                    case DiagPosition.short_arm_rot:
                    case DiagPosition.isosceles_rot:
                        switch (barParams.fixType)
                        {
                            case FixTypeParams.bolted:
                                if (isRoll3) img = images[13];
                                else img = images[12];
                                break;
                            case FixTypeParams.welded:
                                if (isRoll3) img = isUseCM66 ? images[23] : images[3];
                                else img = isUseCM66 ? images[22] : images[2];
                                break;
                        }
                        break;
                    // For example, web welded with a tube shape and isUseCM66 gives 20 + 4 + 1 =
                    // images[25]; a non-tube shape without isUseCM66 gives images[4].
                    case DiagPosition.web:
                        switch (barParams.fixType)
                        {
                            case FixTypeParams.bolted:
                                if (isTube) img = images[15];
                                else img = images[14];
                                break;
                            case FixTypeParams.welded:
                                if (isTube) img = isUseCM66 ? images[25] : images[5];
                                else img = isUseCM66 ? images[24] : images[4];
                                break;
                        }
                        break;
                    // For example, flange bolted with a tube shape gives 10 + 6 + 1 = images[17].
                    case DiagPosition.flange:
                        switch (barParams.fixType)
                        {
                            case FixTypeParams.bolted:
                                if (isTube) img = images[17];
                                else img = images[16];
                                break;
                            case FixTypeParams.welded:
                                if (isTube) img = isUseCM66 ? images[27] : images[7];
                                else img = isUseCM66 ? images[26] : images[6];
                                break;
                        }
                        break;
                    // For example, rotated flange welded, non-tube, with isUseCM66 gives 20 + 8 +
                    // 0 = images[28], the last non-tube entry.
                    case DiagPosition.flange_rot:
                        switch (barParams.fixType)
                        {
                            case FixTypeParams.bolted:
                                if (isTube) img = images[19];
                                else img = images[18];
                                break;
                            case FixTypeParams.welded:
                                if (isTube) img = isUseCM66 ? images[29] : images[9];
                                else img = isUseCM66 ? images[28] : images[8];
                                break;
                        }
                        break;
                }
            }
            // The result is a resource name, not an image. ManageBitmaps loads it through the
            // resource manager.
            return img;
        }
    }
}
