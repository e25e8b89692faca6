using System.Collections.Generic;
using System.Drawing;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnGuss
{
    /// <summary>
    /// One gusset-plate joint as the pages edit it and the factory reads and writes it. Lengths
    /// are in base units (metres), angles in radians. Every nested object, list and array exists
    /// from the start, so the pages can open on a new joint.
    /// </summary>
    public class Data : REXData
    {
        /// <summary>
        /// The host's steel-connection code numbers; the factory casts the host's number to this.
        /// </summary>
        public enum JointCodeNumber
        {
            EURO = 1,
            CM66 = 2,
            PN03200 = 3,
            EURO2004 = 4,
            EURO2004_POL = 5,
            EURO2004_FRA = 6,
            EURO2004_SWE = 7
        }

        /// <summary>
        /// 0 is the host's side fixing, 1 the fixing to the upper edge.
        /// </summary>
        public enum FixTypeParams
        {
            bolted = 0,
            welded = 1
        }

        public enum ShearPortionType
        {
            threaded,
            unthreaded
        }

        /// <summary>
        /// How a bar's section lies on the plate: the arms of an unequal angle, the arm of an equal
        /// angle, the web or flange of a channel; "_rot" is the position turned over.
        /// </summary>
        public enum DiagPosition
        {
            long_arm,
            long_arm_rot,
            short_arm,
            short_arm_rot,
            isosceles,
            isosceles_rot,
            web,
            flange,
            flange_rot
        }

        public class GlobalParams
        {
            public enum ConnectionType
            {
                simple,
                cross,
                flange
            }

            public ConnectionType connectionType;
            public JointCodeNumber code;
            /// <summary>True when the joint stands in the host's structure (not made by its wizard).</summary>
            public bool isFromStructure;
            /// <summary>When set, allShearPortion applies to every bolt of the joint.</summary>
            public bool isAllShearPortion;
            public ShearPortionType allShearPortion;
            public string[] availableMaterials = new string[0];
            public string[] boltsClassVector = new string[0];
            public string[] boltsDimensionNamesVector = new string[0];
            /// <summary>Bolt diameters, in the order of boltsDimensionNamesVector.</summary>
            public List<double> boltsDimensionsVector = new List<double>();
            /// <summary>Where the window stands on the screen.</summary>
            public Point Location;
        }

        /// <summary>
        /// The gusset plate: length lp, height hp, thickness tp, corner cuts h1..h4 by v1..v4,
        /// offsets eh and ev (and e0 for the flange kind); the simple kind also keeps how the plate
        /// is attached to the main member.
        /// </summary>
        public class PlateParams
        {
            /// <summary>0 is the host's inside position.</summary>
            public enum ProfilePosition
            {
                vertical = 0,
                diagonal = 1
            }

            public string materialName;
            public double lp, hp, tp;
            public double h1, h2, h3, h4;
            public double v1, v2, v3, v4;
            public double ev, eh, e0;
            public FixTypeParams fixType;
            public ProfilePosition profilePosition;
        }

        public class GussetFlangeParams
        {
            /// <summary>True when the chord runs through the joint (bars 1 and 2 as one).</summary>
            public bool isContinuous12line;
        }

        /// <summary>
        /// One row of plate attachment bolts: nb bolts, distances e1 and e2, spacings pp.
        /// </summary>
        public class PlateBoltsParams
        {
            public int nb;
            public double e1, e2;
            public List<double> pp = new List<double>();
            public string className;
            public int class_idx = -1;
            public double diameter;
            /// <summary>Index in globalParams.boltsDimensionsVector; -1 while none is chosen.</summary>
            public int diam_idx = -1;
        }

        public class PlateConnectorsParams
        {
            /// <summary>1 is the host's fillet weld; 0 any other (written as groove).</summary>
            public enum WeldsConnType
            {
                fillet = 1
            }

            public PlateBoltsParams hBolts = new PlateBoltsParams();
            public PlateBoltsParams vBolts = new PlateBoltsParams();
            public ShearPortionType shearPortion;
            public double thickA, thickB;
            public WeldsConnType weldType;
            public bool isPlateToMainCorner;
        }

        /// <summary>
        /// A bar's section and where it lies: angle alfa, offset ec, position on the plate.
        /// </summary>
        public class DiagParams
        {
            public double alfa;
            public double ec;
            public SectionParams section = new SectionParams();
            public DiagPosition diagPosition;
        }

        /// <summary>
        /// A bar's bolts (nb bolts of class cls, distances e1 and e2, nb - 1 spacings) and welds
        /// (thicknesses a and b, lengths l1 and l2; b only when b_weld_exist).
        /// </summary>
        public class ConnectorParams
        {
            public int nb;
            public double e1, e2;
            public List<double> spacing = new List<double>();
            public string cls;
            public int class_idx = -1;
            public double diameter;
            /// <summary>Index in globalParams.boltsDimensionsVector; -1 while none is chosen.</summary>
            public int diam_idx = -1;
            public ShearPortionType shearPortion;
            public double a, b, l1, l2;
            public bool b_weld_exist;
        }

        public class BarParams
        {
            public bool exist;
            public FixTypeParams fixType;
            public DiagParams bar = new DiagParams();
            public ConnectorParams connector = new ConnectorParams();
        }

        public GlobalParams globalParams = new GlobalParams();
        public PlateParams gussetPlate = new PlateParams();
        public GussetFlangeParams gussetFlange = new GussetFlangeParams();
        public PlateConnectorsParams plateConnectors = new PlateConnectorsParams();
        public BarParams flangeLeft = new BarParams();
        public BarParams flangeRight = new BarParams();
        public BarParams diagonalLeft = new BarParams();
        public BarParams diagonalRight = new BarParams();
        public BarParams post = new BarParams();

        public Data(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
