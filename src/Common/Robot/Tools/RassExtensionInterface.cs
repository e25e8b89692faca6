/*
 * Describes an extension that hands out RobotOM joint profiles and connection info and offers
 * calls for layout, copying sides and switching rows with columns.
 */
using RobotOM;

namespace REX.Common.Robot.Tools
{
    public interface RassExtensionInterface
    {
        void SetVisibleLayouts();

        void CopyRightToLeft(bool enable);

        /// <summary>
        /// Each getter returns an RJointProfile; the implementer decides which profile each one
        /// returns.
        /// </summary>
        RJointProfile GetMainProfile();
        RJointProfile GetLeftAngle();
        RJointProfile GetRightAngle();

        RJointProfile GetLUSeat();
        RJointProfile GetLLSeat();
        RJointProfile GetRUSeat();
        RJointProfile GetRLSeat();

        RJointConnectionInfo GetJointInfo();

        void SwitchRowsWithColumns(bool columns2rows);

        void SetE1();
    }
}
