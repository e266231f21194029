/*
 * Builds a shared field fixture once per test run. It draws a black square picture with one magnet
 * pixel, then drives the form to open it, set the magnet distance and calculate. It records the
 * labels, the thread choice, the isoline flag and a copy of the field, then exports everything to
 * a file that later tests import. The two Lazy instances differ only in pixel column and distance,
 * so their magnets sit on different pixels and can be added together.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace FieldCalc01.Tests
{
    /// <summary>
    /// A field calculated once through the form and exported, shared by the tests that only read
    /// it: a drawing opened from a PNG that holds one pixel of colour (255,0,128) at (X, 640),
    /// calculated after choosing 8 Threads. Get it before making a Driver of your own.
    /// </summary>
    internal sealed class CalculatedField
    {
        public static readonly Lazy<CalculatedField> First = new Lazy<CalculatedField>(() => new CalculatedField(640, 3));
        public static readonly Lazy<CalculatedField> Second = new Lazy<CalculatedField>(() => new CalculatedField(760, 4));

        public readonly int X;
        public readonly string File;
        public readonly float[,,] Field;
        public readonly string[] Labels;
        public readonly string Threads;
        public readonly bool IsoLinesPlotted;

        private CalculatedField(int x, int distance)
        {
            X = x;
            string folder = Driver.TempFolder();
            string picture = Path.Combine(folder, "magnet.png");
            using (Bitmap drawing = new Bitmap(Pic2Mag.pixwin, Pic2Mag.pixwin, PixelFormat.Format24bppRgb))
            {
                using (Graphics canvas = Graphics.FromImage(drawing))
                {
                    canvas.Clear(Color.Black);
                }
                drawing.SetPixel(x, 640, Color.FromArgb(255, 0, 128));
                drawing.Save(picture, ImageFormat.Png);
            }
            File = Path.Combine(folder, "field.bin");

            using (Driver ui = new Driver())
            {
                ui.Answers(picture);
                ui.Click("OpenFileButton");
                // Distance 3 is the value Driver puts in G_zelta at start, so only another
                // distance moves the slider. That move opens a message box, and its OK answer must
                // be queued before the move.
                if (distance != 3)
                {
                    ui.Answers(DialogResult.OK);
                    ui.Get<TrackBar>("MagnetDistance").Value = distance;
                }
                ComboBox threads = ui.Get<ComboBox>("ThreadNumber");
                threads.SelectedItem = "  8 Threads";
                ui.Click("CalcVectors");

                Labels = new[] { ui.Label("labelDiag_I"), ui.Label("labelDiag_J"), ui.Label("labelDiag_K"), ui.Label("labelDiag_Time") };
                Threads = (string)threads.SelectedItem;
                IsoLinesPlotted = Pic2Mag.IsopotentialsCalculated;
                // Cloned because G_finishimage01 is shared engine state that the next import or
                // calculation overwrites.
                Field = (float[,,])Pic2Mag.G_finishimage01.Clone();

                ui.Answers(File);
                ui.Click("ExportDataButton");
            }
        }
    }
}
