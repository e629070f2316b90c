using System.Drawing;

namespace CMS.Properties
{
    /// <summary>
    /// The images the screens show. The original pictures are not part of the source, so each is
    /// a blank placeholder of icon size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap sms1 { get { return new Bitmap(32, 32); } }
        internal static Bitmap printer { get { return new Bitmap(32, 32); } }
    }
}
