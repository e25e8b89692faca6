namespace REX.Common.Robot.Tools
{
    /// <summary>
    /// A bar's section as the host describes it: its name, material and shape code, and the
    /// dimensions the bar page shows, in base units (metres).
    /// </summary>
    public class SectionParams
    {
        public string name = "";
        public string materialName = "";
        public int shapeType;

        public double height;
        public double width;
        public double flangeThick;
        public double webThick;
        public double radius;
    }
}
