/*
 * Lists three parameterless setup calls that a dialog implementation must provide.
 */
namespace REX.Common.Robot.Tools
{
    public interface RassExtensionDialInterface
    {
        void SetLayout();
        void SetDialog();
        void SetData();
    }
}
