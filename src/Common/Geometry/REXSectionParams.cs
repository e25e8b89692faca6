/*
 * Holds the geometry of a profile section. REXSectionDimens carries the dimension values, and
 * REXSectionParams combines a section type, turned flag, angle, those dimensions and a contour
 * point list. Each class's Clear returns it to its constructor state.
 */
using System.Collections.Generic;

namespace REX.Common.Geometry
{
    /// <summary>
    /// Dimensions of profile 
    /// </summary>
    public class REXSectionDimens
    {
        /// <summary>
        /// Width
        /// </summary>
        public double b;

        /// <summary>
        /// Height
        /// </summary>
        public double h;

        public double bf;

        public double bf2;

        public double tf;

        public double tf2;

        public double tw;

        public double rad;

        public double b2;

        public double w;

        public double w2;

        public double hadd;

        public double hadd2;

        public double r;

        public double r2;

        public REXSectionDimens()
        {
            // Sharing Clear means a new object and a cleared one hold the same all-zero values.
            Clear();
        }

        public void Clear()
        {
            b = 0.0;
            h = 0.0;
            bf = 0.0;
            bf2 = 0.0;
            tf = 0.0;
            tf2 = 0.0;
            tw = 0.0;
            rad = 0.0;
            b2 = 0.0;
            w = 0.0;
            w2 = 0.0;
            hadd = 0.0;
            hadd2 = 0.0;
            r = 0.0;
            r2 = 0.0;
        }
    }

    /// <summary>
    /// Section params
    /// </summary>
    public class REXSectionParams
    {
        /// <summary>
        /// Section type
        /// </summary>
        public REXSectionType type;

        /// <summary>
        /// Turned flag
        /// </summary>
        public bool turned;

        /// <summary>
        /// angle
        /// </summary>
        public double angle;

        /// <summary>
        /// For simple billet
        /// </summary>
        public REXSectionDimens Dimens;

        /// <summary>
        /// Contour points as REXxyz; empty until filled by the caller.
        /// </summary>
        public List<REXxyz> Contour;

        public REXSectionParams()
        {
            type = REXSectionType.NULL;
            turned = false;
            angle = 0.0;
            Dimens = new REXSectionDimens();
            Contour = new List<REXxyz>();
        }

        /// <summary>
        /// Resets the existing Dimens and Contour in place rather than replacing them, so any
        /// outside references to them see the cleared values.
        /// </summary>
        public void Clear()
        {
            type = REXSectionType.NULL;
            turned = false;
            angle = 0.0;
            Dimens.Clear();
            Contour.Clear();
        }
    }
}
