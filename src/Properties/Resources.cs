/*
 * Hands out the program's pictures as bitmaps of fixed sizes. Every property goes through blank,
 * so each read builds a new Bitmap that the caller then holds and may dispose. No picture is
 * cached or shared between reads.
 */
using System.Drawing;

namespace SQRDebug.Properties
{
    /// <summary>
    /// The program's pictures. They are blank placeholders of the sizes the windows use.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Returns new Bitmap(width, height) with nothing drawn on it. Both sizes must be positive,
        /// or the Bitmap constructor throws.
        /// </summary>
        private static Bitmap blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        /// <summary>
        /// Sixteen images, from here through window3, are 16 by 16 for buttons and small window
        /// icons; the three below keep their own sizes.
        /// </summary>
        internal static Bitmap btn_autostep { get { return blank(16, 16); } }
        internal static Bitmap btn_chart { get { return blank(16, 16); } }
        internal static Bitmap btn_codebug { get { return blank(16, 16); } }
        internal static Bitmap btn_commit { get { return blank(16, 16); } }
        internal static Bitmap btn_end { get { return blank(16, 16); } }
        internal static Bitmap btn_find { get { return blank(16, 16); } }
        internal static Bitmap btn_go { get { return blank(16, 16); } }
        internal static Bitmap btn_pause { get { return blank(16, 16); } }
        internal static Bitmap btn_rerun { get { return blank(16, 16); } }
        internal static Bitmap btn_run { get { return blank(16, 16); } }
        internal static Bitmap btn_step { get { return blank(16, 16); } }
        internal static Bitmap btn_stepover { get { return blank(16, 16); } }
        internal static Bitmap btn_varform { get { return blank(16, 16); } }
        internal static Bitmap close_window { get { return blank(16, 16); } }
        internal static Bitmap dot { get { return blank(16, 16); } }
        internal static Bitmap window3 { get { return blank(16, 16); } }
        internal static Bitmap splogo { get { return blank(64, 64); } }
        /// <summary>
        /// wizard1 and wizard2 share one 164 by 314 size.
        /// </summary>
        internal static Bitmap wizard1 { get { return blank(164, 314); } }
        internal static Bitmap wizard2 { get { return blank(164, 314); } }
    }
}
