// Stand-in for the host program's object model (not available here): the two gusset joint kinds,
// their plates, bars, profiles, bolts, welds and attachment, held in memory. Lengths are in
// millimetres, angles in radians unless the unit is given.
using System;
using System.Windows.Forms;

namespace RobotOM
{
    public interface IRJointConnection { }

    /// <summary>What both gusset joints share: the bolt catalogue and the shear portion.</summary>
    public abstract class RJointGusset : IRJointConnection, IRCopied
    {
        internal RJointConnectionServer Server;

        public RJointStringVector BoltsClassVector = new RJointStringVector("4.6", "5.6", "8.8", "10.9");
        public RJointStringVector BoltsDimensionNamesVector = new RJointStringVector("M12", "M16", "M20", "M24", "M27", "M30");
        public RJointDoubleVector BoltsDimensionsVector = new RJointDoubleVector(12, 16, 20, 24, 27, 30);
        public bool IsShearPortionAllBolts;
        public IRJointBoltShearPortion ShearPortionAllBolts;

        /// <summary>Stores this joint in the server it came from, under the info's number and name.</summary>
        public void SetToRobot(RJointConnectionInfo info) => Server.Store(this, info);
    }

    public class RJointGussetFlange : RJointGusset
    {
        public RJointGussetFlangePlate GussetPlate = new RJointGussetFlangePlate();
        public RJointGussetDiagonale FlangeLeft = new RJointGussetDiagonale(), FlangeRight = new RJointGussetDiagonale(),
            DiagonalLeft = new RJointGussetDiagonale(), DiagonalRight = new RJointGussetDiagonale(), DiagonalUp = new RJointGussetDiagonale();
        public IRJointGussetFixType FixType_FlangeLeft, FixType_FlangeRight, FixType_DiagonalLeft, FixType_DiagonalRight, FixType_DiagonalUp;
        public IRJointGussetFlangeProfileCutting ProfileCutting;
    }

    public class RJointGussetSimple : RJointGusset
    {
        public RJointGussetSimplePlate GussetPlate = new RJointGussetSimplePlate();
        public RJointGussetDiagonale Diagonale = new RJointGussetDiagonale();
        public IRJointGussetFixType FixType;
        public IRJointGussetSimpleProfilePosition ProfilePosition;
        public RJointGussetSimpleAttachment Attachment = new RJointGussetSimpleAttachment();
    }

    public class RJointGussetFlangePlate : IRCopied
    {
        public string Material = "";
        public double Length, Height, Thick, H1, H2, H3, H4, B1, B2, B3, B4, VOffset, HOffset, EV;
    }

    public class RJointGussetSimplePlate : IRCopied
    {
        public string Material = "";
        public double Width, Height, Thick, DistanceEV, DistanceEH, H1, H2, H3, H4, V1, V2, V3, V4;
    }

    /// <summary>A simple joint's plate fixing to the main member.</summary>
    public class RJointGussetSimpleAttachment : IRCopied
    {
        public IRJointGussetFixType FixType;
        public RJointGussetSimpleAttachBolts BoltsAttach = new RJointGussetSimpleAttachBolts();
        public RJointGussetSimpleAttachWelds WeldsAttach = new RJointGussetSimpleAttachWelds();
        public IRJointWeldType WeldType;
        public int IsPlateToMainCorner;
    }

    /// <summary>One bolt kind for both directions of the attachment.</summary>
    public class RJointGussetSimpleAttachBolts : IRCopied
    {
        public RJointGussetSimpleAttachBoltsHorizontal Horizontal = new RJointGussetSimpleAttachBoltsHorizontal();
        public RJointGussetSimpleAttachBoltsVertical Vertical = new RJointGussetSimpleAttachBoltsVertical();
        public string ClassName = "";
        public double Diameter;
        public IRJointBoltShearPortion ShearPortion;
    }

    public class RJointGussetSimpleAttachBoltsHorizontal : IRCopied
    {
        public int Rows;
        public double DistanceH1, DistanceEB;
        public RJointDoubleVector Spacing = new RJointDoubleVector();
    }

    public class RJointGussetSimpleAttachBoltsVertical : IRCopied
    {
        public int Rows;
        public double DistanceH1, DistanceEB;
        public RJointDoubleVector Spacing = new RJointDoubleVector();
    }

    public class RJointGussetSimpleAttachWelds : IRCopied
    {
        public double ThickEdgeA, ThickEdgeB;
    }

    /// <summary>A bar of the joint with its profile, bolts and welds.</summary>
    public class RJointGussetDiagonale : IRCopied
    {
        public bool Exist = true;
        public RJointProfile Profile = new RJointProfile();
        public double DistanceEC;
        public IRJointGussetDiagonalePositionType Position;
        public RJointGussetDiagonaleBolts BoltsDiag = new RJointGussetDiagonaleBolts();
        public RJointGussetDiagonaleWelds WeldsDiag = new RJointGussetDiagonaleWelds();
    }

    public class RJointGussetDiagonaleBolts : IRCopied
    {
        public int Rows;
        public double DistanceH1, BoltAxisShift, Diameter;
        public string ClassName = "";
        public IRJointBoltShearPortion ShearPortion;
        public RJointDoubleVector Spacing = new RJointDoubleVector();
    }

    public class RJointGussetDiagonaleWelds : IRCopied
    {
        public double ThickFlange, ThickCorner, Length1, Length2;
    }

    public class RJointProfile : IRCopied
    {
        public string Material = "";
        public string Section = "";
        public int BarNumber;
        double angle;

        public double get_AngleExt(IRJointAngleUnit unit) => unit == IRJointAngleUnit.I_JAU_DEG ? angle * 180 / Math.PI : angle;
        public void set_AngleExt(IRJointAngleUnit unit, double value) => angle = unit == IRJointAngleUnit.I_JAU_DEG ? value * Math.PI / 180 : value;

        /// <summary>A modal list of the host's sections; OK sets the picked one as the profile's section.</summary>
        public void EditComponent(IRJointComponentType type)
        {
            using (var form = new Form { Text = "Section", ClientSize = new System.Drawing.Size(220, 260), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                var list = new ListBox { Left = 10, Top = 10, Width = 200, Height = 205 };
                var ok = new Button { Text = "OK", Left = 135, Top = 225, DialogResult = DialogResult.OK };
                foreach (var s in RobotSectionDatabase.Standard.All) list.Items.Add(s.Name);
                list.SelectedItem = Section;
                form.Controls.AddRange(new Control[] { list, ok });
                form.AcceptButton = ok;
                if (form.ShowDialog() == DialogResult.OK && list.SelectedItem != null)
                    Section = (string)list.SelectedItem;
            }
        }
    }
}
