/*
 * Drives the calculator window through Driver to test the save-images button. With a field
 * imported and the three plots drawn, one answer to the save dialog yields five 1280×1280 PNGs
 * named from that path. The iso picture also matches the contour array at every third pixel.
 * Without plots, one message names the plots and the folder stays empty.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FieldCalc01.Tests
{
    public class SaveImagesTests
    {
        [Fact]
        public void SaveImagesWritesTheFivePicturesIntoTheChosenFolder()
        {
            CalculatedField first = CalculatedField.First.Value;
            string folder = Driver.TempFolder();
            using (Driver ui = new Driver())
            {
                ui.Import(first.File);
                ui.Click("PlotIsoLines");
                // The directional plot is started with a left mouse press, not a click.
                ui.MouseDown("PlotDirectional", MouseButtons.Left);
                ui.Click("PlotISODirectional");
                // The path is queued before the click that shows the dialog; the other four files
                // are expected under this base name with suffixes added.
                ui.Answers(Path.Combine(folder, "field.png"));
                ui.Click("SaveImagesButton");
            }

            foreach (string name in new[] { "field.png", "field_iso.png", "field_dir.png", "field_scr.png", "field_prn.png" })
            {
                using (Bitmap saved = new Bitmap(Path.Combine(folder, name)))
                {
                    Assert.Equal(new Size(1280, 1280), saved.Size);
                }
            }
            using (Bitmap iso = new Bitmap(Path.Combine(folder, "field_iso.png")))
            {
                // Every third pixel in each direction, up to pixwin, must carry the RGB stored for
                // the same x, y in G_contourimage01.
                for (int x = 0; x < Pic2Mag.pixwin; x += 3)
                {
                    for (int y = 0; y < Pic2Mag.pixwin; y += 3)
                    {
                        Color pixel = iso.GetPixel(x, y);
                        Assert.Equal(new[] { Pic2Mag.G_contourimage01[x, y, 0], Pic2Mag.G_contourimage01[x, y, 1], Pic2Mag.G_contourimage01[x, y, 2] }, new[] { pixel.R, pixel.G, pixel.B });
                    }
                }
            }
        }

        [Fact]
        public void SaveImagesBeforeThePlotsWritesNothingAndSaysWhy()
        {
            string folder = Driver.TempFolder();
            using (Driver ui = new Driver())
            {
                ui.Answers(Path.Combine(folder, "field.png"));
                ui.Click("SaveImagesButton");
                Assert.Contains("All Three Plots", Assert.Single(ui.Messages));
            }
            // The folder is checked after the Driver is disposed and must hold no files at all.
            Assert.Empty(Directory.GetFiles(folder));
        }
    }
}
