/*
 * Separates numeric from string form data; no member is zero.
 */
namespace REX.Common.Engine.Controls
{
    internal enum FormTypeData
    {
        Numeric = 1,
        String = 2
    }
}
