/*
 * Checks the window just after start: the viewer's 1280×1280 image, six slider defaults, the
 * distance label, and the blue paint colour repeated on the DrawDisc button. Also checks that exit
 * asks for confirmation and that answering No leaves the form visible.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace FieldCalc01.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheDrawingWithDefaultSettingsAndBlueDrawingColour()
        {
            using (Driver ui = new Driver())
            {
                Image shown = ui.Get<PictureBox>("viewer").Image;
                Assert.Equal(new Size(1280, 1280), shown.Size);
                int[] sliders = { ui.Get<TrackBar>("tracknumber").Value, ui.Get<TrackBar>("trackwidth").Value, ui.Get<TrackBar>("GridSize").Value, ui.Get<TrackBar>("DiscSize").Value, ui.Get<TrackBar>("MagnetThickness").Value, ui.Get<TrackBar>("MagnetDistance").Value };
                // In array order: tracknumber 100, trackwidth 4, GridSize 24, DiscSize 12,
                // MagnetThickness 1, MagnetDistance 3, which is the 3mm the label shows.
                Assert.Equal(new[] { 100, 4, 24, 12, 1, 3 }, sliders);
                Assert.Equal("Distance 3mm", ui.Label("labelMagnetDistance"));
                Assert.Equal(new[] { 0, 0, 255 }, ui.Form.paintcolorRGB);
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), ui.Get<Button>("DrawDisc").BackColor.ToArgb());
            }
        }

        [Fact]
        public void ExitAsksAndAnsweringNoKeepsTheWindow()
        {
            using (Driver ui = new Driver())
            {
                // No is queued before the click so the confirmation box returns it.
                ui.Answers(DialogResult.No);
                ui.Click("ExitAppButton");
                Assert.Equal("Close Field Calculator?", Assert.Single(ui.Messages));
                Assert.True(ui.Form.Visible);
            }
        }
    }
}
