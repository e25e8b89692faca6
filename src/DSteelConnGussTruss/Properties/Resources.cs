/*
 * Lazily creates one ResourceManager over the assembly's embedded Properties.Resources set, and
 * gives each bitmap a property that looks it up by name and casts it to Bitmap. MainControl
 * bypasses these properties and calls ResourceManager.GetObject with the same names, so those
 * names must match the resx entries exactly.
 */
using System.Drawing;
using System.Resources;

namespace REX.DSteelConnGussTruss.Properties
{
    /// <summary>
    /// The module's images (Resources.resx), by property and by name through ResourceManager.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read, then reused by every lookup.
        /// </summary>
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must be the namespace plus the resx name; if no resource set
                // matches it, lookups throw MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.DSteelConnGussTruss.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property calls GetObject on every read. A name that is not in the set gives null,
        /// and an entry that is not an image makes the cast throw InvalidCastException.
        /// </summary>
        internal static Bitmap BMP_Geom_bar12_Bolted => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar12_Bolted");
        internal static Bitmap BMP_Geom_bar12_Welded => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar12_Welded");
        internal static Bitmap BMP_Geom_bar1_Bolted => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar1_Bolted");
        internal static Bitmap BMP_Geom_bar1_Welded => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar1_Welded");
        internal static Bitmap BMP_Geom_bar2_Bolted => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar2_Bolted");
        internal static Bitmap BMP_Geom_bar2_Welded => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar2_Welded");
        internal static Bitmap BMP_Geom_bar3_Bolted => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar3_Bolted");
        internal static Bitmap BMP_Geom_bar3_Welded => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar3_Welded");
        internal static Bitmap BMP_Geom_bar4_Bolted => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar4_Bolted");
        internal static Bitmap BMP_Geom_bar4_Welded => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar4_Welded");
        internal static Bitmap BMP_Geom_bar5_Bolted => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar5_Bolted");
        internal static Bitmap BMP_Geom_bar5_Welded => (Bitmap)ResourceManager.GetObject("BMP_Geom_bar5_Welded");
        /// <summary>
        /// Image 0 of the layout image list built by MainControl.SetImageList.
        /// </summary>
        internal static Bitmap BMP_Plate_Background => (Bitmap)ResourceManager.GetObject("BMP_Plate_Background");
        internal static Bitmap BMP_bar1_Number => (Bitmap)ResourceManager.GetObject("BMP_bar1_Number");
        internal static Bitmap BMP_bar2_Number => (Bitmap)ResourceManager.GetObject("BMP_bar2_Number");
        internal static Bitmap BMP_bar3_Number => (Bitmap)ResourceManager.GetObject("BMP_bar3_Number");
        internal static Bitmap BMP_bar4_Number => (Bitmap)ResourceManager.GetObject("BMP_bar4_Number");
        internal static Bitmap BMP_bar5_Number => (Bitmap)ResourceManager.GetObject("BMP_bar5_Number");
    }
}
