using System.Drawing;
using RobotOM;

namespace REX.Common.Robot.Layout
{
    public static class RobotLayout
    {
        /// <summary>
        /// Keeps a stored location (any but Point.Empty) unless reset is true; otherwise places the
        /// dialog beside the host's main window, at its top right corner.
        /// </summary>
        public static void DialogLocation(RobotApplication app, ref Point location, bool reset)
        {
            if (reset || location == Point.Empty)
                location = new Point(app.WindowBounds.Right, app.WindowBounds.Top);
        }
    }
}
