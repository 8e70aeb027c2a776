/*
 * Exposes the program's bitmaps by name. Each one is read through a single shared ResourceManager
 * from the embedded resource set Cynotia.ReplaceMagic.Resources.
 */
using System.Drawing;
using System.Resources;

namespace Cynotia.ReplaceMagic.My.Resources
{
    /// <summary>
    /// The program's images. The originals are lost: Resources/Resources.resx holds blank placeholders.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager manager = new ResourceManager("Cynotia.ReplaceMagic.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Each property call looks the name up again. An unknown name makes GetObject return null,
        /// and the cast passes that null on. A resource that is not a bitmap throws
        /// InvalidCastException.
        /// </summary>
        private static Bitmap Image(string name) => (Bitmap)manager.GetObject(name);

        internal static Bitmap _800LeftDocs => Image("_800LeftDocs");
        internal static Bitmap DocLibrary => Image("DocLibrary");
        internal static Bitmap Folder => Image("Folder");
        internal static Bitmap SharePoint => Image("SharePoint");
        internal static Bitmap Site => Image("Site");
        internal static Bitmap icxddoc => Image("icxddoc");
        internal static Bitmap itdl => Image("itdl");
        internal static Bitmap itgenGIF => Image("itgenGIF");
        internal static Bitmap itgenJPG => Image("itgenJPG");
        internal static Bitmap itwp => Image("itwp");
        internal static Bitmap save16_h => Image("save16_h");
    }
}
