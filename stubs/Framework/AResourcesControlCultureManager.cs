// Stand-in for the extension framework's culture helper (not available here): the culture the
// controls format and read numbers with.
using System.Globalization;
using System.Threading;

namespace Autodesk.Common
{
    public static class AResourcesControlCultureManager
    {
        public static CultureInfo UserCurrentUICulture => Thread.CurrentThread.CurrentUICulture;
    }
}
