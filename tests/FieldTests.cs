/*
 * Checks the calculated field and the plots made from it. Tests either read the shared fixtures'
 * saved field and labels, or import a fixture file into a fresh Driver. They then drive the plot
 * buttons, sliders and point entry, and compare engine arrays and label texts.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FieldCalc01.Tests
{
    public class FieldTests
    {
        /// <summary>
        /// Formats a value the way the form's diagnostic labels are expected to show it, with up to
        /// four mantissa decimals and an exponent; for example, 1/9 becomes 1.1111E-1.
        /// </summary>
        private static string Show(float value)
        {
            return value.ToString("0.####E+0");
        }

        /// <summary>
        /// Counts the pixels of a three-channel byte image that have any non-zero channel, that is,
        /// every pixel that is not pure black.
        /// </summary>
        private static int Lit(byte[,,] picture)
        {
            int count = 0;
            for (int x = 0; x < Pic2Mag.pixwin; x++)
            {
                for (int y = 0; y < Pic2Mag.pixwin; y++)
                {
                    if (picture[x, y, 0] + picture[x, y, 1] + picture[x, y, 2] > 0)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        [Fact]
        public void CalculateFillsTheFieldShowsItAtTheCentreAndPlotsIsoLinesOnFourThreads()
        {
            CalculatedField first = CalculatedField.First.Value;
            float k = first.Field[640, 640, 2];
            // On its own pixel, a one-pixel source at distance 3 is expected to give K = 1/3² =
            // 0.1111.
            Assert.Equal(1 / 9f, k, 4);
            Assert.Equal("K:" + Show(k), first.Labels[2]);
            Assert.StartsWith("Calc Time:", first.Labels[3]);
            Assert.NotEqual("Calc Time:wait", first.Labels[3]);
            Assert.True(first.IsoLinesPlotted);
            // The fixture chose 8 threads before calculating, and the selection is expected to
            // read 4 threads afterwards.
            Assert.Equal("  4 Threads", first.Threads);
        }

        [Fact]
        public void AOnePixelSourceHasNoInPlaneFieldOnItsPixelAndOppositeFieldsBesideIt()
        {
            float[,,] field = CalculatedField.First.Value.Field;
            Assert.Equal(0f, field[640, 640, 0]);
            Assert.Equal(0f, field[640, 640, 1]);
            foreach (int d in new[] { 1, 4 })
            {
                Assert.NotEqual(0f, field[640 + d, 640, 0]);
                Assert.Equal(-field[640 - d, 640, 0], field[640 + d, 640, 0]);
                Assert.Equal(-field[640, 640 - d, 1], field[640, 640 + d, 1]);
            }
        }

        [Fact]
        public void DistanceAndThicknessSlidersSetTheNextCalculation()
        {
            CalculatedField second = CalculatedField.Second.Value;
            // The second fixture, at distance 4, gives 1/4² = 1/16 on its pixel.
            Assert.Equal(1 / 16f, second.Field[second.X, 640, 2], 4);

            using (Driver ui = new Driver())
            {
                ui.Answers(DialogResult.OK);
                ui.Get<TrackBar>("MagnetThickness").Value = 2;
                Assert.Contains("Thickness of the Magnet", Assert.Single(ui.Messages));
                Assert.Equal("Thickness 2mm", ui.Label("labelMagnetThickness"));
                // Slider value 2 is expected to show as 2mm but store 1 in G_Thickness, and the
                // change marks the field as not calculated.
                Assert.Equal(1, Pic2Mag.G_Thickness);
                Assert.False(Pic2Mag.FieldCalculated);
            }
        }

        [Fact]
        public void IsoLinesFollowTheLineWidthSlider()
        {
            CalculatedField first = CalculatedField.First.Value;
            using (Driver ui = new Driver())
            {
                ui.Import(first.File);
                ui.Click("PlotIsoLines");
                Assert.True(Pic2Mag.IsopotentialsCalculated);
                int wide = Lit(Pic2Mag.G_contourimage01);
                // The contour at the source pixel takes the magnet colour (255,0,128).
                Assert.Equal(new byte[] { 255, 0, 128 }, new[] { Pic2Mag.G_contourimage01[640, 640, 0], Pic2Mag.G_contourimage01[640, 640, 1], Pic2Mag.G_contourimage01[640, 640, 2] });

                ui.Get<TrackBar>("trackwidth").Value = 1;
                ui.Click("PlotIsoLines");
                // A narrower line width must still plot some pixels, but fewer than before.
                Assert.InRange(Lit(Pic2Mag.G_contourimage01), 1, wide - 1);
            }
        }

        [Fact]
        public void CompassNeedlesAndStreamLinesArePlotted()
        {
            CalculatedField first = CalculatedField.First.Value;
            using (Driver ui = new Driver())
            {
                ui.Import(first.File);
                ui.MouseDown("PlotDirectional", MouseButtons.Left);
                Assert.True(Pic2Mag.StandardVectorsCalculated);
                byte[,,] needles = (byte[,,])Pic2Mag.G_magimage01.Clone();
                Assert.NotEqual(0, Lit(needles));

                ui.MouseDown("PlotDirectional", MouseButtons.Right);
                Assert.NotEqual(0, Lit(Pic2Mag.G_magimage01));
                // A right click draws a different plot from the left-click needles, and both plots
                // are non-empty.
                Assert.False(needles.Cast<byte>().SequenceEqual(Pic2Mag.G_magimage01.Cast<byte>()));
            }
        }

        [Fact]
        public void ShowBothOverlaysTheIsoLinesOnTheNeedles()
        {
            CalculatedField first = CalculatedField.First.Value;
            using (Driver ui = new Driver())
            {
                ui.Import(first.File);
                ui.Click("PlotIsoLines");
                ui.MouseDown("PlotDirectional", MouseButtons.Left);
                ui.Click("PlotISODirectional");
                Assert.True(Pic2Mag.ComboPlotCalculated);
                // Checks every second pixel in both directions, green channel only. The combined
                // plot must take the contour image wherever it is lit and the needle image
                // everywhere else.
                for (int x = 0; x < Pic2Mag.pixwin; x += 2)
                {
                    for (int y = 0; y < Pic2Mag.pixwin; y += 2)
                    {
                        bool contour = Pic2Mag.G_contourimage01[x, y, 0] + Pic2Mag.G_contourimage01[x, y, 1] + Pic2Mag.G_contourimage01[x, y, 2] > 0;
                        byte[,,] expected = contour ? Pic2Mag.G_contourimage01 : Pic2Mag.G_magimage01;
                        Assert.Equal(expected[x, y, 1], Pic2Mag.G_comboplot01[x, y, 1]);
                    }
                }
            }
        }

        [Fact]
        public void ClickingOrTypingAPointShowsTheFieldThere()
        {
            CalculatedField first = CalculatedField.First.Value;
            using (Driver ui = new Driver())
            {
                ui.Import(first.File);
                ui.ClickPicture(650, 645);
                // Drawing pixel (650,645) is 10 pixels right of the centre. J is shown with its
                // sign flipped, matching a Y axis that points up while rows count down.
                Assert.StartsWith("X:10 Y:", ui.Label("labelXY"));
                Assert.Equal("I:" + Show(first.Field[650, 645, 0]), ui.Label("labelDiag_I"));
                Assert.Equal("J:" + Show(-first.Field[650, 645, 1]), ui.Label("labelDiag_J"));
                Assert.Equal("K:" + Show(first.Field[650, 645, 2]), ui.Label("labelDiag_K"));
                Assert.Equal(new Size(126, 63), ui.Get<PictureBox>("PictureBoxZoom").Image.Size);

                ui.Type("-20,30");
                Assert.Equal("X:-20 Y:30", ui.Label("labelXY"));
                // The typed point -20,30 maps to pixel (640-20, 640-30) = (620,610).
                Assert.Equal("I:" + Show(first.Field[620, 610, 0]), ui.Label("labelDiag_I"));
                Assert.Equal("K:" + Show(first.Field[620, 610, 2]), ui.Label("labelDiag_K"));
            }
        }
    }
}
