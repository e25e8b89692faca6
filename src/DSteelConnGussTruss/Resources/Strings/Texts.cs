/*
 * Reads the module's localized texts from the embedded Texts resource set through one lazily
 * created ResourceManager. Each property is a lookup by its own name, made on every read.
 */
using System.Resources;

namespace REX.DSteelConnGussTruss.Resources.Strings
{
    /// <summary>
    /// The module's texts (Texts.resx).
    /// </summary>
    internal static class Texts
    {
        /// <summary>
        /// Null until ResourceManager is first read, then shared by all text lookups.
        /// </summary>
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must equal the namespace plus the resx name; otherwise lookups
                // throw MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.DSteelConnGussTruss.Resources.Strings.Texts", typeof(Texts).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetString uses the current UI culture and falls back to the neutral resources; a name
        /// that is missing from every set gives null.
        /// </summary>
        internal static string Bar => ResourceManager.GetString("Bar");
        internal static string Bolts => ResourceManager.GetString("Bolts");
        internal static string Welds => ResourceManager.GetString("Welds");
        /// <summary>
        /// The Layout_ texts are paired by name with the layout pages, one property per page.
        /// </summary>
        internal static string Layout_Geometry => ResourceManager.GetString("Layout_Geometry");
        internal static string Layout_ChordBars => ResourceManager.GetString("Layout_ChordBars");
        internal static string Layout_DiagonalsBars => ResourceManager.GetString("Layout_DiagonalsBars");
        internal static string Layout_Post => ResourceManager.GetString("Layout_Post");
        internal static string Layout_ChordConnectors => ResourceManager.GetString("Layout_ChordConnectors");
        internal static string Layout_DiagonalsConnectors => ResourceManager.GetString("Layout_DiagonalsConnectors");
        internal static string Layout_PostConnectors => ResourceManager.GetString("Layout_PostConnectors");
        internal static string Layout_Plate => ResourceManager.GetString("Layout_Plate");
        internal static string Layout_PlateConnectors => ResourceManager.GetString("Layout_PlateConnectors");
        /// <summary>
        /// Both message box texts are looked up on every read, like the rest of the texts.
        /// </summary>
        internal static string MessageBox_CaptionQuestion => ResourceManager.GetString("MessageBox_CaptionQuestion");
        internal static string MessageBox_ErrorQuestion => ResourceManager.GetString("MessageBox_ErrorQuestion");
        internal static string REX_ModuleDescription => ResourceManager.GetString("REX_ModuleDescription");
        internal static string REX_VersionInfo => ResourceManager.GetString("REX_VersionInfo");
        internal static string ROBOT_GussTruss => ResourceManager.GetString("ROBOT_GussTruss");
        internal static string ROBOT_GussBar => ResourceManager.GetString("ROBOT_GussBar");
    }
}
