/*
 * Entry point: enables visual styles, selects GDI rather than GDI+ for control text, then runs the
 * Main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace FieldCalc01
{
    /// <summary>
    /// Application Start
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
