using System.Drawing;

namespace IOLUserTool.Properties
{
    /// <summary>
    /// The program's images. The art is missing: each is a blank placeholder, and the switch
    /// lamps are plain white (off) and plain red (on).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap bullet_white => Plain(Color.White);
        internal static Bitmap bullet_red => Plain(Color.Red);
        internal static Bitmap page_gear => Plain(Color.Silver);
        internal static Bitmap printer => Plain(Color.Silver);
        internal static Bitmap excel_exports => Plain(Color.Silver);
        internal static Bitmap export_excel => Plain(Color.Silver);

        private static Bitmap Plain(Color color)
        {
            var bitmap = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }
    }
}
