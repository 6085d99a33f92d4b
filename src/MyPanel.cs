using System.Windows.Forms;

namespace DORDANOR
{
    /// <summary>
    /// The drawing surface of the shortcut-key screen; double buffered so that redrawing the keys
    /// does not flicker.
    /// </summary>
    public class MyPanel : Panel
    {
        public MyPanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }
    }
}
