/*
 * Checks how drawings reach the engine's G_inputimage00: opening a picture file, cleaning
 * off-table colours, the sample drawings, colour and size choices, clicking or typing points, and
 * undo. Most tests act through a Driver and read pixels back with Driver.Pixel and Driver.Count.
 * The cleaning test calls the engine's static methods directly.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FieldCalc01.Tests
{
    public class DrawingTests
    {
        private static readonly Color North = Color.FromArgb(255, 0, 0);
        private static readonly Color South = Color.FromArgb(0, 0, 255);

        /// <summary>
        /// Writes a 24-bit PNG filled with one colour. Pictures wider than 100 pixels also get a
        /// 50x50 square of the off-table colour (10,20,30) in the top-left corner and a 40-pixel
        /// North disc at the centre.
        /// </summary>
        private static string Picture(int width, int height, Color fill)
        {
            string file = Path.Combine(Driver.TempFolder(), "picture.png");
            using (Bitmap picture = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics canvas = Graphics.FromImage(picture))
                {
                    canvas.Clear(fill);
                    if (width > 100)
                    {
                        canvas.FillRectangle(new SolidBrush(Color.FromArgb(10, 20, 30)), 0, 0, 50, 50);
                        canvas.FillEllipse(new SolidBrush(North), width / 2 - 20, height / 2 - 20, 40, 40);
                    }
                }
                picture.Save(file, ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void OpenScalesAndCentresThePictureAndCleansOffTableColours()
        {
            using (Driver ui = new Driver())
            {
                // If the 640x400 picture is doubled to 1280x800 and centred, it covers rows 240 to
                // 1039. Then (640,100) lies in the black margin above it, and (50,290) lies inside
                // the enlarged corner square, which must have been cleaned to black.
                ui.Answers(Picture(640, 400, Color.Black));
                ui.Click("OpenFileButton");

                Assert.Equal(new Size(1280, 1280), ui.Get<PictureBox>("viewer").Image.Size);
                Assert.NotEqual(PixelFormat.Format24bppRgb, ui.Get<PictureBox>("viewer").Image.PixelFormat);
                Assert.Equal(North.ToArgb(), Driver.Pixel(640, 640).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Driver.Pixel(50, 290).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Driver.Pixel(640, 100).ToArgb());
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void OpenRefusesAPictureOf100PixelsOrLess()
        {
            using (Driver ui = new Driver())
            {
                // At 100 pixels wide this picture is only a North fill, so a count of zero North
                // pixels shows that none of it reached the drawing.
                ui.Answers(Picture(100, 100, North));
                ui.Click("OpenFileButton");

                Assert.Contains("Looking for 1280x1280", Assert.Single(ui.Messages));
                Assert.Equal(0, Driver.Count(North));
            }
        }

        [Fact]
        public void CleanImageTurnsOffTableColoursToTheMajorityBackgroundAndATieToWhite()
        {
            Pic2Mag.ClearAccumlator();
            // (10,0,0) is off the table and (255,0,0) is North. On an otherwise black drawing, the
            // first must turn black and the second must stay as it is.
            Pic2Mag.G_inputimage00[0, 0, 0] = 10;
            Pic2Mag.G_inputimage00[1, 0, 0] = 255;
            Pic2Mag.CleanImage();
            Assert.Equal(Color.Black.ToArgb(), Driver.Pixel(0, 0).ToArgb());
            Assert.Equal(North.ToArgb(), Driver.Pixel(1, 0).ToArgb());

            // Half white with the off-table pixel, half black with the magnet: a tie.
            for (int x = 0; x < Pic2Mag.pixwin / 2; x++)
            {
                for (int y = 0; y < Pic2Mag.pixwin; y++)
                {
                    Pic2Mag.G_inputimage00[x, y, 0] = Pic2Mag.G_inputimage00[x, y, 1] = Pic2Mag.G_inputimage00[x, y, 2] = 255;
                }
            }
            // (0,0) becomes (255,20,255), an off-table colour in the white half, and (1000,0)
            // becomes North in the black half.
            Pic2Mag.G_inputimage00[0, 0, 1] = 20;
            Pic2Mag.G_inputimage00[1000, 0, 0] = 255;
            Pic2Mag.CleanImage();
            Assert.Equal(Color.White.ToArgb(), Driver.Pixel(0, 0).ToArgb());
            // On the tie, even a pixel from the black half comes out white, while the magnet pixel
            // keeps its colour.
            Assert.Equal(Color.White.ToArgb(), Driver.Pixel(1000, 5).ToArgb());
            Assert.Equal(North.ToArgb(), Driver.Pixel(1000, 0).ToArgb());
        }

        [Fact]
        public void CreateDrawingCyclesTheSamplesOnRightClickAndClearsOnLeftClick()
        {
            using (Driver ui = new Driver())
            {
                ui.MouseDown("CreateDrawing", MouseButtons.Right);
                // The first right click shows a sample whose centre pixel is South, both in the
                // engine array and in the viewer's Bitmap.
                Assert.Equal(South.ToArgb(), Driver.Pixel(640, 640).ToArgb());
                Assert.Equal(South.ToArgb(), ((Bitmap)ui.Get<PictureBox>("viewer").Image).GetPixel(640, 640).ToArgb());

                ui.MouseDown("CreateDrawing", MouseButtons.Right);
                Assert.Equal(North.ToArgb(), Driver.Pixel(640, 640).ToArgb());

                ui.MouseDown("CreateDrawing", MouseButtons.Left);
                Assert.Equal(Pic2Mag.pixwin * Pic2Mag.pixwin, Driver.Count(Color.Black));
                Assert.Equal(Color.Black.ToArgb(), ((Bitmap)ui.Get<PictureBox>("viewer").Image).GetPixel(640, 640).ToArgb());
                Assert.Equal("Calc Time:0", ui.Label("labelDiag_Time"));
            }
        }

        [Fact]
        public void DirectionButtonsSetTheDrawingColour()
        {
            using (Driver ui = new Driver())
            {
                ui.Click("DrawUp");
                // paintcolorRGB holds the drawing colour as three ints, and the square button's
                // back colour displays it.
                Assert.Equal(new[] { 255, 255, 128 }, ui.Form.paintcolorRGB);
                Assert.Equal(Color.FromArgb(255, 255, 128).ToArgb(), ui.Get<Button>("DrawSquare").BackColor.ToArgb());

                // A right click on DrawNorth picks (255,0,128), the same colour the shared
                // fixtures use for their magnet.
                ui.MouseDown("DrawNorth", MouseButtons.Right);
                Assert.Equal(new[] { 255, 0, 128 }, ui.Form.paintcolorRGB);
            }
        }

        [Fact]
        public void ClickingThePictureDrawsADiscAndACubeInTheChosenColourAndSize()
        {
            using (Driver ui = new Driver())
            {
                ui.Click("DrawDisc");
                ui.ClickPicture(500, 700);
                // The default colour is South. With the default size, (507,700) already lies
                // outside the disc, and its 100 to 143 pixels are fewer than the 144 of a default
                // 12x12 cube.
                Assert.Equal(South.ToArgb(), Driver.Pixel(500, 700).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Driver.Pixel(507, 700).ToArgb());
                Assert.InRange(Driver.Count(South), 100, 143);

                Color left = Color.FromArgb(0, 255, 0);
                ui.Click("DrawLeft");
                ui.Get<TrackBar>("DiscSize").Value = 20;
                ui.Click("DrawSquare");
                ui.ClickPicture(800, 300);
                Assert.Equal(left.ToArgb(), Driver.Pixel(800, 300).ToArgb());
                // Size 20 gives a 20x20 cube of 400 pixels in the Left colour, green.
                Assert.Equal(400, Driver.Count(left));
            }
        }

        [Fact]
        public void TypingAPointDrawsACubeThere()
        {
            using (Driver ui = new Driver())
            {
                ui.Click("DrawSquare");
                ui.Type("100,-50");
                // Typed points are offsets from the centre (640,640) with Y pointing up, so
                // 100,-50 becomes pixel (640+100, 640+50) = (740,690).
                Assert.Equal(South.ToArgb(), Driver.Pixel(740, 690).ToArgb());
                Assert.Equal(144, Driver.Count(South));
                Assert.Equal("X:100 Y:-50", ui.Label("labelXY"));
            }
        }

        [Fact]
        public void UndoRemovesTheLastMagnet()
        {
            using (Driver ui = new Driver())
            {
                ui.Click("DrawSquare");
                ui.ClickPicture(400, 400);
                ui.ClickPicture(900, 900);
                ui.Click("DrawUndo");
                Assert.Equal(South.ToArgb(), Driver.Pixel(400, 400).ToArgb());
                // Only the second cube, at (900,900), is removed, which leaves the first cube's
                // 144 pixels.
                Assert.Equal(144, Driver.Count(South));

                // The undo picture stays the undo picture once it has been shown.
                ui.Click("DrawUndo");
                // A second undo removes nothing more.
                Assert.Equal(144, Driver.Count(South));
            }
        }
    }
}
