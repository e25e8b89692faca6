using System;
using Autodesk.REX.Framework;
using RobotOM;

namespace REX.Common.Robot.Tools
{
    /// <summary>
    /// Reads the host's material and section databases into the extension's types.
    /// </summary>
    public static class RobotDataManagers
    {
        /// <summary>
        /// Shape codes of the sections that lie on the plate with a flat face (channels, double
        /// channels, tubes): they take the web and flange positions.
        /// </summary>
        static readonly int[] ChannelShapes = { 2, 1002, 39, 40 };
        /// <summary>Shape codes of single and double angles.</summary>
        static readonly int[] AngleShapes = { 8, 1108 };

        /// <summary>
        /// Replaces the array with the names of the host's steel materials, in the host's order.
        /// </summary>
        public static void LoadSteelMaterials(ref string[] materials, RobotApplication app)
        {
            materials = app.Project.Materials.FindAll(m => m.IsSteel).ConvertAll(m => m.Name).ToArray();
        }

        /// <summary>
        /// As the overload without a node: the joint's profile carries the section of its bar.
        /// </summary>
        public static void ReadSectionData(int node, RJointProfile profile, ref SectionParams section, RobotApplication app, REXUnits units, IRJointConnectionDefType defType)
        {
            ReadSectionData(profile, ref section, app, units, defType);
        }

        /// <summary>
        /// Fills the section in place with the profile's section and material names and the shape
        /// code and dimensions of that section in the host's tables, converted to base units. A
        /// section the tables do not hold gets shape code 0 and zero dimensions.
        /// </summary>
        public static void ReadSectionData(RJointProfile profile, ref SectionParams section, RobotApplication app, REXUnits units, IRJointConnectionDefType defType)
        {
            RobotSection s = app.Project.Sections.Find(profile.Section) ?? new RobotSection(profile.Section, 0, 0, 0, 0, 0, 0);

            section.name = profile.Section;
            section.materialName = profile.Material;
            section.shapeType = s.ShapeType;
            section.height = units.BaseFromInterface(s.Height, EUnitType.eUT_mm);
            section.width = units.BaseFromInterface(s.Width, EUnitType.eUT_mm);
            section.flangeThick = units.BaseFromInterface(s.FlangeThick, EUnitType.eUT_mm);
            section.webThick = units.BaseFromInterface(s.WebThick, EUnitType.eUT_mm);
            section.radius = units.BaseFromInterface(s.Radius, EUnitType.eUT_mm);
        }

        public static bool IsChannelProfile(SectionParams section)
        {
            return Array.IndexOf(ChannelShapes, section.shapeType) >= 0;
        }

        /// <summary>
        /// True for an angle (single or double) with equal legs.
        /// </summary>
        public static bool IsIsoscelesProfile(SectionParams section)
        {
            return Array.IndexOf(AngleShapes, section.shapeType) >= 0 && section.height == section.width;
        }
    }
}
