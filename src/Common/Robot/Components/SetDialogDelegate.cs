/*
 * Declares a parameterless void callback type that any matching method can fill.
 */
namespace REX.Common.Robot.Components
{
    public delegate void SetDialogDelegate();
}
