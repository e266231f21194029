/*
 * Checks exporting, importing, adding and clearing of calculated data through the form, reusing
 * the two shared fixtures. Each test makes its own Driver and loads a fixture file by import. It
 * then compares the engine's static field and drawing against the fixture's saved copy, or against
 * a sum of both fixtures.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FieldCalc01.Tests
{
    public class DataTests
    {
        private static readonly Color Magnet = Color.FromArgb(255, 0, 128);

        /// <summary>
        /// Compares only five columns of row 641, one row below the magnets, in all three
        /// components and to six decimal places. Column 641 lies beside the first magnet at 640,
        /// and column 760 lies in the second magnet's column.
        /// </summary>
        private static void AssertField(float[,,] expected)
        {
            foreach (int x in new[] { 600, 641, 700, 760, 800 })
            {
                for (int c = 0; c < 3; c++)
                {
                    Assert.Equal(expected[x, 641, c], Pic2Mag.G_finishimage01[x, 641, c], 6);
                }
            }
        }

        [Fact]
        public void ExportWritesDrawingFieldAndSettings()
        {
            CalculatedField first = CalculatedField.First.Value;
            string file = Path.Combine(Driver.TempFolder(), "again.bin");
            using (Driver ui = new Driver())
            {
                ui.Import(first.File);
                ui.Answers(file);
                ui.Click("ExportDataButton");
            }
            // Re-exporting an imported file must give exactly the same bytes, so the test pins the
            // length and compares the whole contents.
            Assert.Equal(24576298, new FileInfo(file).Length);
            Assert.Equal(File.ReadAllBytes(first.File), File.ReadAllBytes(file));
        }

        [Fact]
        public void ExportBeforeAFieldIsCalculatedSaysWhy()
        {
            using (Driver ui = new Driver())
            {
                ui.Click("ExportDataButton");
                Assert.Contains("needs to be Calculated before Saving", Assert.Single(ui.Messages));
            }
        }

        [Fact]
        public void ImportIntoAClearedFormBringsBackDrawingFieldAndSliders()
        {
            CalculatedField second = CalculatedField.Second.Value;
            using (Driver ui = new Driver())
            {
                // These two answers go to the two prompts that Clear raises, and both are added to
                // Messages. The final count of 2 therefore shows that the import itself raised no
                // message.
                ui.Answers(DialogResult.Yes, DialogResult.No);
                ui.Click("DataClear");
                ui.Import(second.File);

                Assert.True(Pic2Mag.FieldCalculated);
                Assert.Equal(Magnet.ToArgb(), Driver.Pixel(760, 640).ToArgb());
                AssertField(second.Field);
                Assert.Equal(4, ui.Get<TrackBar>("MagnetDistance").Value);
                Assert.Equal("Distance 4mm", ui.Label("labelMagnetDistance"));
                // The import restores the saved distance 4 into the slider, its label and G_zelta,
                // not only into the field.
                Assert.Equal(4f, Pic2Mag.G_zelta);
                Assert.Equal(2, ui.Messages.Count);
            }
        }

        [Fact]
        public void ImportLeavesTheFormAsItWasForAFileOfAnotherSize()
        {
            CalculatedField first = CalculatedField.First.Value;
            string file = Path.Combine(Driver.TempFolder(), "short.bin");
            // A file of a thousand zero bytes is not accepted by the import. The data loaded just
            // before must survive untouched, and no message is shown.
            File.WriteAllBytes(file, new byte[1000]);
            using (Driver ui = new Driver())
            {
                ui.Import(first.File);
                ui.Import(file);

                Assert.True(Pic2Mag.FieldCalculated);
                Assert.Equal(Magnet.ToArgb(), Driver.Pixel(640, 640).ToArgb());
                AssertField(first.Field);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void AddSumsTheFieldsAndJoinsTheDrawings()
        {
            CalculatedField first = CalculatedField.First.Value;
            CalculatedField second = CalculatedField.Second.Value;
            // The expected sums are built only at the sampled points that AssertField checks.
            float[,,] sum = (float[,,])first.Field.Clone();
            foreach (int x in new[] { 600, 641, 700, 760, 800 })
            {
                for (int c = 0; c < 3; c++)
                {
                    sum[x, 641, c] += second.Field[x, 641, c];
                }
            }
            using (Driver ui = new Driver())
            {
                ui.Import(first.File);
                ui.Answers(second.File);
                ui.Click("AddDataButton");

                AssertField(sum);
                Assert.Equal(Magnet.ToArgb(), Driver.Pixel(640, 640).ToArgb());
                Assert.Equal(Magnet.ToArgb(), Driver.Pixel(760, 640).ToArgb());
                // After an add, the time label holds the text add rather than a duration.
                Assert.Equal("Calc Time:add", ui.Label("labelDiag_Time"));
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void AddRefusesMagnetsOnTheSamePixels()
        {
            CalculatedField first = CalculatedField.First.Value;
            using (Driver ui = new Driver())
            {
                ui.Import(first.File);
                // Adding a file to itself puts magnets on the same pixels. The form must refuse
                // with exactly one message and leave the field as it was imported.
                ui.Answers(first.File);
                ui.Click("AddDataButton");

                Assert.Contains("CAN NOT Add", Assert.Single(ui.Messages));
                AssertField(first.Field);
            }
        }

        [Fact]
        public void ClearEmptiesTheDataAndDeletesTheCacheFiles()
        {
            string previous = Directory.GetCurrentDirectory();
            string folder = Driver.TempFolder();
            // Files with these names in the working directory are what Clear is expected to delete
            // when both of its prompts are answered Yes.
            File.WriteAllText(Path.Combine(folder, "Pic2Mag_Z5003_5000_100000.dat"), "");
            File.WriteAllText(Path.Combine(folder, "Pic2Mag_Z5003_5000_100000.lck"), "");
            try
            {
                Directory.SetCurrentDirectory(folder);
                using (Driver ui = new Driver())
                {
                    // A right click on CreateDrawing puts a sample magnet in the drawing first, so
                    // the all-black check shows that Clear removed something.
                    ui.MouseDown("CreateDrawing", MouseButtons.Right);
                    ui.Answers(DialogResult.Yes, DialogResult.Yes);
                    ui.Click("DataClear");

                    Assert.Equal(Pic2Mag.pixwin * Pic2Mag.pixwin, Driver.Count(Color.Black));
                    Assert.False(Pic2Mag.FieldCalculated);
                    Assert.Equal(2, ui.Messages.Count);
                }
                Assert.Empty(Directory.GetFiles(folder));
            }
            finally
            {
                // The working directory is process-wide, so it is put back even when an assertion
                // fails.
                Directory.SetCurrentDirectory(previous);
            }
        }
    }
}
