using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnGuss
{
    /// <summary>
    /// The extension computes nothing: the joint is written back to the host, so there are no
    /// results to hold.
    /// </summary>
    public class Results : REXResults
    {
        public Results(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
