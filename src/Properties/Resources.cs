// Pictures embedded from src/Resources. Placeholders for missing art: pic2magtitlescreen07.png is
// a blank black 1280x1280 picture, the button pictures are blank transparent 32x32 PNGs, and
// pic2magfieldcalc.ico is a blank 32x32 icon.
using System.Drawing;
using System.IO;
using System.Reflection;

namespace FieldCalc01.Properties
{
    /// <summary>
    /// Reads the pictures and the icon embedded in the assembly by name. Each property reads and
    /// decodes its resource again on every get, so a caller that shows a picture more than once
    /// should keep the Bitmap it got rather than read the property again.
    /// </summary>
    internal static class Resources
    {
        // Every call hands out a new object, since the callers dispose what they get. The stream
        // is left open: GDI+ may read from it for as long as the Bitmap lives.
        private static Stream Open(string name)
        {
            // Manifest names join the default namespace, the folder and the file name with dots
            // and are matched case-sensitively, so Picture("blank") asks for
            // FieldCalc01.Resources.blank.png. A name with no resource gives null, which fails
            // only when the Bitmap or Icon is built from it.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream("FieldCalc01.Resources." + name);
        }

        private static Bitmap Picture(string name)
        {
            // Adds the .png extension here, so each picture property below passes only its bare
            // resource name.
            return new Bitmap(Open(name + ".png"));
        }

        /// <summary>
        /// Unlike the pictures, the icon's stream is closed as soon as the Icon has been built from
        /// it.
        /// </summary>
        internal static Icon pic2magfieldcalc { get { using (Stream s = Open("pic2magfieldcalc.ico")) { return new Icon(s); } } }

        /// <summary>
        /// Each getter below is a one-line call into Picture with its own name. Adding a picture
        /// means embedding the PNG under src/Resources and adding one more line of the same shape.
        /// </summary>
        internal static Bitmap blank { get { return Picture("blank"); } }
        internal static Bitmap pic2magtitlescreen07 { get { return Picture("pic2magtitlescreen07"); } }
        /// <summary>
        /// The numbered pictures use two-digit suffixes, 01 to 14, and each name must keep the
        /// leading zero to match its embedded file.
        /// </summary>
        internal static Bitmap test_01 { get { return Picture("test_01"); } }
        internal static Bitmap test_02 { get { return Picture("test_02"); } }
        internal static Bitmap test_03 { get { return Picture("test_03"); } }
        internal static Bitmap test_04 { get { return Picture("test_04"); } }
        internal static Bitmap test_05 { get { return Picture("test_05"); } }
        internal static Bitmap test_06 { get { return Picture("test_06"); } }
        internal static Bitmap test_07 { get { return Picture("test_07"); } }
        internal static Bitmap test_08 { get { return Picture("test_08"); } }
        internal static Bitmap test_09 { get { return Picture("test_09"); } }
        internal static Bitmap test_10 { get { return Picture("test_10"); } }
        internal static Bitmap test_11 { get { return Picture("test_11"); } }
        internal static Bitmap test_12 { get { return Picture("test_12"); } }
        internal static Bitmap test_13 { get { return Picture("test_13"); } }
        internal static Bitmap test_14 { get { return Picture("test_14"); } }
        /// <summary>
        /// The remaining getters serve button pictures. Because each get returns a new Bitmap, an
        /// Image set from one of them is a separate object from any other read of the same
        /// property.
        /// </summary>
        internal static Bitmap open { get { return Picture("open"); } }
        internal static Bitmap create { get { return Picture("create"); } }
        internal static Bitmap calculatevector { get { return Picture("calculatevector"); } }
        internal static Bitmap isopotential { get { return Picture("isopotential"); } }
        internal static Bitmap compass_outline { get { return Picture("compass_outline"); } }
        internal static Bitmap terraincompass { get { return Picture("terraincompass"); } }
        internal static Bitmap circle { get { return Picture("circle"); } }
        internal static Bitmap square { get { return Picture("square"); } }
        internal static Bitmap north { get { return Picture("north"); } }
        internal static Bitmap south { get { return Picture("south"); } }
        internal static Bitmap undo { get { return Picture("undo"); } }
        internal static Bitmap up { get { return Picture("up"); } }
        internal static Bitmap down { get { return Picture("down"); } }
        internal static Bitmap arrow_top_left { get { return Picture("arrow_top_left"); } }
        internal static Bitmap arrow_top_right { get { return Picture("arrow_top_right"); } }
        internal static Bitmap arrow_left { get { return Picture("arrow_left"); } }
        internal static Bitmap arrow_right { get { return Picture("arrow_right"); } }
        internal static Bitmap arrow_bottom_left { get { return Picture("arrow_bottom_left"); } }
        internal static Bitmap arrow_bottom_right { get { return Picture("arrow_bottom_right"); } }
        internal static Bitmap cleardata { get { return Picture("cleardata"); } }
        internal static Bitmap adddata { get { return Picture("adddata"); } }
        internal static Bitmap import { get { return Picture("import"); } }
        internal static Bitmap export { get { return Picture("export"); } }
        internal static Bitmap save { get { return Picture("save"); } }
        internal static Bitmap exit { get { return Picture("exit"); } }
    }
}
