/*
 * Runs the main window of a field calculator: an image of magnets is loaded, painted or imported,
 * and its pixels are copied into the shared static arrays of Pic2Mag. A vector field is computed
 * from those arrays, and plots of that field are copied back into the viewer bitmap. Most handlers
 * read or write Pic2Mag's arrays and its Calculated flags, and those flags set the order:
 * calculate or import the field before plotting, plot isolines and vectors before the combined
 * plot, and make all three before saving images. LoadDisplay owns the viewer bitmap. The disc and
 * square triggers turn viewer clicks into drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Media;
using System.Drawing.Drawing2D;
using System.Threading; // Thread.Sleep

namespace FieldCalc01
{
    /// <summary>
    /// Main Application Form
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Bitmap currently shown in the viewer. LoadDisplay keeps this field and viewer.Image
        /// pointing at the same object, and the plot handlers overwrite it in place with
        /// WriteBitMap. Its width and height must therefore not exceed the Pic2Mag arrays, because
        /// WriteBitMap indexes them by the bitmap's own size.
        /// </summary>
        public Bitmap LoadedImage;
        /// <summary>
        /// Scratch bitmap. Most handlers either alias it to LoadedImage or pass it straight to
        /// LoadDisplay. After that call it is the displayed bitmap and is replaced, and disposed,
        /// by the next LoadDisplay.
        /// </summary>
        public Bitmap TempImage;
        /// <summary>
        /// Single-level undo snapshot of the input array. SaveUndoBMP takes it just before a shape
        /// is committed. It starts as the blank resource from Main_Load.
        /// </summary>
        public Bitmap UndoImage;

        // Slider Values
        public int trackNumberPotentiallines = 100;
        /// <summary>
        /// Iso line width passed to ContourImage. The initial values of these slider fields must
        /// lie inside the ranges Main_Load gives the sliders (here 1 to 10), because assigning an
        /// out-of-range Value to a TrackBar throws.
        /// </summary>
        public int trackPotentialWidth = 4;
        /// <summary>
        /// Grid spacing passed to StandardVectors and StandardVectorsStream. Its slider range is 10
        /// to 50.
        /// </summary>
        public int trackGridSize = 24;
        /// <summary>
        /// Side or diameter, in bitmap pixels, of the next disc or square, range 4 to 80. It also
        /// yields the second argument of StandardVectorsStream: 12 gives 12 / 2 - 1 = 5.
        /// </summary>
        public int trackDiscSize = 12;
        /// <summary>
        /// Magnet thickness in layers, range 1 to 120. Pic2Mag.G_Thickness is kept one lower, so a
        /// slider value of 1 becomes 0.
        /// </summary>
        public int tracknumberlayers = 1;
        /// <summary>
        /// Distance to the magnetic surface, range 1 to 30. It is copied unchanged into
        /// Pic2Mag.G_zelta.
        /// </summary>
        public int trackMagneticDistance = 3;

        // Position Values
        public int trackX;
        /// <summary>
        /// trackX and trackY hold the last queried point in centre-origin coordinates with Y
        /// pointing up, the same pair shown in labelXY. Both are written to exported data files and
        /// read back on import.
        /// </summary>
        public int trackY;
        /// <summary>
        /// Nesting counter for ViewerMouseMove_Event. It is raised on entry and lowered on exit,
        /// and the preview is drawn only while it is below 3.
        /// </summary>
        public int mousemovecalls;

        // Trigger Draw
        public bool drawsquaretrigger;
        /// <summary>
        /// drawdisctrigger and drawsquaretrigger together form drawing mode. The toggles keep at
        /// most one of them true, a left click in the viewer commits the shape, and ResetDrawFlag
        /// clears both.
        /// </summary>
        public bool drawdisctrigger;
        public bool drawundosave;

        // Paint Color
        public int[] paintcolorRGB = new int[3] {0, 0, 0};

        // Test File
        public int testimagenumber;

        public bool slideshow = true;     

        /// <summary>
        /// InitializeComponent must run first so the controls exist and their handlers are
        /// attached. The accumulator is then cleared before Main_Load fills the input array from
        /// the title image.
        /// </summary>
        public Main()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

            // Erase Memory
            Pic2Mag.ClearAccumlator();
        }

        /// <summary>
        /// Event Handler for Load PNG File and Verify Pixel Depth
        /// </summary>
        private void OpenFile(object sender, EventArgs e)
        {
            // Leaves drawing mode before the dialog opens. If a preview outline was on screen, the
            // display is rebuilt from the input array first.
            ResetDrawFlag();
 
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "PNG|*.png";
                dlg.ValidateNames = true;
                dlg.Multiselect = false;
                using (dlg)
                {
                    dlg.Title = "Load Pic2Mag Image";

                    // Only a confirmed dialog loads anything; cancelling leaves the current image
                    // and field untouched.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Bitmap OpenImage = new Bitmap(dlg.FileName);
                        labelDiag_Time.Text = "Calc Time:" + "open";

                        // Only 24- and 32-bit images pass. Any other pixel depth takes the outer
                        // else branch, where the bitmap is disposed and the format message is
                        // shown.
                        int bitspp = System.Drawing.Image.GetPixelFormatSize(OpenImage.PixelFormat);

                        if (bitspp == 32 || bitspp == 24)
                        {
                            // Images of 100 pixels or less on either side are rejected with the
                            // same message. Larger ones of any other size are fitted to the pixwin
                            // square below.
                            if (OpenImage.Width > 100 && OpenImage.Height > 100)
                            {
                                // A non-square or differently sized image is letterboxed: it is
                                // scaled by the smaller of the two ratios so the whole picture
                                // fits, centred, with black filling the rest. For example, with
                                // pixwin 1280 a 1920x1080 image gives factor min(0.667, 1.185) =
                                // 0.667, so the picture is drawn at 1280x720.
                                if (OpenImage.Width != Pic2Mag.pixwin || OpenImage.Height != Pic2Mag.pixwin)
                                {
                                    // Convert Size
                                    float newWidth = Pic2Mag.pixwin;
                                    float newHeight = Pic2Mag.pixwin;
                                    SolidBrush bgColor = new SolidBrush(Color.Black);

                                    // Draws from a copy of the loaded image. Both the copy and the
                                    // original are disposed once the resized bitmap has taken
                                    // OpenImage's place.
                                    Bitmap orgImg = new Bitmap(OpenImage);
                                    float factor = Math.Min(newWidth / orgImg.Width, newHeight / orgImg.Height);

                                    // The target is always 24-bit, so resized images reach
                                    // UploadBitmap with three bytes per pixel. Images already at
                                    // pixwin keep their own format. Both work because UploadBitmap
                                    // steps by the format's byte count.
                                    Bitmap NewBitmapImage = new Bitmap((int)newWidth, (int)newHeight, PixelFormat.Format24bppRgb);

                                    using (Graphics graph = Graphics.FromImage(NewBitmapImage))
                                    {
                                        // Nearest-neighbour sampling with no smoothing copies
                                        // source pixels without blending. No colour that is not
                                        // already in the source appears in the resized image.
                                        graph.InterpolationMode = InterpolationMode.NearestNeighbor;
                                        graph.SmoothingMode = SmoothingMode.None;

                                        int scaleWidth = (int)(orgImg.Width * factor);
                                        int scaleHeight = (int)(orgImg.Height * factor);

                                        graph.FillRectangle(bgColor, new RectangleF(0, 0, newWidth, newHeight));
                                        // Centring uses half of the leftover space. In the
                                        // 1920x1080 example the offsets are (1280 - 1280) / 2 = 0
                                        // across and (1280 - 720) / 2 = 280 rows down.
                                        graph.DrawImage(orgImg, ((int)newWidth - scaleWidth) / 2, ((int)newHeight - scaleHeight) / 2, scaleWidth, scaleHeight);

                                    }
                                    Bitmap oldImage = OpenImage;
                                    OpenImage = NewBitmapImage;
                                    // Releases the bitmap read from the file now that OpenImage
                                    // refers to the resized one.
                                    if (oldImage != null && !ReferenceEquals(oldImage, NewBitmapImage))         
                                    {
                                        oldImage.Dispose();
                                    }
                                    orgImg.Dispose();
                                    bgColor.Dispose();
                                }

                                // This holds for every image that reached this point, whether it
                                // already had the pixwin size or was just resized to it.
                                if (OpenImage.Width == Pic2Mag.pixwin && OpenImage.Height == Pic2Mag.pixwin)
                                {

                                    // The order matters. The accumulator is cleared, the pixels
                                    // are copied into G_inputimage00, and Pic2Mag.CleanImage runs
                                    // on that array. WriteBitMap then copies the array back, so
                                    // the display shows exactly the data that will be calculated.
                                    using (new WaitCursor())
                                    {
                                        // Erase Accumulator
                                        Pic2Mag.ClearAccumlator();

                                        // Convert Bitmap to byte array
                                        UploadBitmap(OpenImage, Pic2Mag.G_inputimage00);

                                        // Clean Input Bitmap Data
                                        Pic2Mag.CleanImage();

                                        WriteBitMap(OpenImage, Pic2Mag.G_inputimage00);
                                        // LoadDisplay takes ownership of a copy, so OpenImage can
                                        // be disposed right after without affecting the viewer.
                                        LoadDisplay(new Bitmap(OpenImage));
                                        OpenImage.Dispose();
                                    }

                                }
                            }
                            else
                            {
                                OpenImage.Dispose();
                                MessageBox.Show("Looking for 1280x1280 - 24 Bit or 32 Bit Color PNG Files", "Pic2Mag's Field Calculator");
                            }
                        }
                        else
                        {
                            OpenImage.Dispose();
                            MessageBox.Show("Looking for 1280x1280 - 24 Bit or 32 Bit Color PNG Files", "Pic2Mag's Field Calculator");
                        }
                    }
                }

               


            }
            catch (Exception ex)
            {
                // Any exception from reading, converting or resizing is shown in a message box.
                // Steps already completed, such as clearing the accumulator, are not undone.
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void LoadTest(object sender, EventArgs e)
        {
            

            ResetDrawFlag();

            viewer.Image = Properties.Resources.test_01;
        }

        /// <summary>
        /// Do Initial Setup on Form Load.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // The three item strings, leading spaces included, are the exact values CalculateField
            // compares SelectedItem against. Changing one here without changing it there leaves
            // that selection with no Process call.
            ThreadNumber.Items.Add("  4 Threads");
            ThreadNumber.Items.Add("  8 Threads");
            ThreadNumber.Items.Add(" 12 Threads");
            ThreadNumber.SelectedItem = "  4 Threads";
            ThreadNumber.BackColor = Color.PowderBlue;

            // Each range is set before its Value, because a Value outside the current
            // Minimum–Maximum throws. An assignment that changes the value raises ValueChanged and
            // runs the matching handler, which updates the label and may clear Pic2Mag flags.
            tracknumber.Minimum = 50;
            tracknumber.Maximum = 150;
            tracknumber.TickFrequency = 10;
            tracknumber.Value = trackNumberPotentiallines;

            trackwidth.Minimum = 1;
            trackwidth.Maximum = 10;
            trackwidth.TickFrequency = 1;
            trackwidth.LargeChange = 2;
            trackwidth.Value = trackPotentialWidth;

            GridSize.Minimum = 10;
            GridSize.Maximum = 50;
            GridSize.TickFrequency = 5;
            GridSize.Value = trackGridSize;

            DiscSize.Minimum = 4;
            DiscSize.Maximum = 80;
            DiscSize.TickFrequency = 8;
            DiscSize.SmallChange = 2;
            DiscSize.LargeChange = 4;
            DiscSize.Value = trackDiscSize;

            MagnetThickness.Minimum = 1;
            MagnetThickness.Maximum = 120;
            MagnetThickness.TickFrequency = 12;
            MagnetThickness.SmallChange = 1;
            MagnetThickness.LargeChange = 5;
            MagnetThickness.Value = tracknumberlayers;

            MagnetDistance.Minimum = 1;
            MagnetDistance.Maximum = 30;
            MagnetDistance.TickFrequency = 5;
            MagnetDistance.Value = trackMagneticDistance;

            // Shows the field vector stored at array element [640, 640]. The same element is shown
            // again after calculating, clearing, importing or adding data, until a point is
            // queried.
            labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[640, 640, 0].ToString("0.####E+0");
            labelDiag_J.Text = "J:" + Pic2Mag.G_finishimage01[640, 640, 1].ToString("0.####E+0");
            labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[640, 640, 2].ToString("0.####E+0");
            labelDiag_I.BackColor = Color.Aqua;
            labelDiag_J.BackColor = Color.Aqua;
            labelDiag_K.BackColor = Color.Aqua; 

            labelDiag_Time.Text = "Calc Time:" + "0";
            labelDiag_Time.BackColor = Color.Aqua;

            labelXY.Text = "X:0 Y:0";
            textBoxXY.Text = "X,Y";
            labelXY.BackColor = Color.Aqua;
            textBoxXY.BackColor = Color.Aqua;


            labelMagnetDistance.Text = "Distance " + trackMagneticDistance.ToString() + "mm";

            // The title screen becomes both the displayed bitmap and the initial input array.
            // TempImage and UndoImage start as blank copies, so an undo before any drawing
            // restores a blank input.
            LoadedImage = new Bitmap(Properties.Resources.pic2magtitlescreen07);
            TempImage = new Bitmap(Properties.Resources.blank);
            UndoImage = new Bitmap(Properties.Resources.blank);
            // Copies the title pixels into G_inputimage00 without running CleanImage, unlike
            // OpenFile. The title screen is therefore used as stored.
            UploadBitmap(LoadedImage, Pic2Mag.G_inputimage00);
            LoadDisplay(LoadedImage);


            // The starting paint colour is the one DrawSouth selects with a left click.
            // SetDrawColor also tints the disc and square buttons with it.
            paintcolorRGB[0] = 0;
            paintcolorRGB[1] = 0;
            paintcolorRGB[2] = 255;
             SetDrawColor(paintcolorRGB[0], paintcolorRGB[1], paintcolorRGB[2]);

            DrawDisc.BackColor = Color.FromArgb(0, 0, 255);
            DrawSquare.BackColor = Color.FromArgb(0, 0, 255);
            DrawUndo.BackColor = Color.FromArgb(255, 255, 255);

            // Each direction button is tinted with the colour its handler passes to SetDrawColor,
            // so the button shows the colour a drawn shape will get.
            DrawUp.BackColor = Color.FromArgb(255, 255, 128);
            DrawUpperLeft.BackColor = Color.FromArgb(255, 128, 255);
            DrawUpperRight.BackColor = Color.FromArgb(255, 128, 0);
            DrawLeft.BackColor = Color.FromArgb(0, 255, 0);
            DrawRight.BackColor = Color.FromArgb(0, 255, 255);
            DrawLowerLeft.BackColor = Color.FromArgb(128, 64, 0);
            DrawLowerRight.BackColor = Color.FromArgb(128, 0, 255);
            DrawDown.BackColor = Color.FromArgb(0, 128, 64);

            DrawNorth.BackColor = Color.FromArgb(255, 0, 0);
            DrawSouth.BackColor = Color.FromArgb(0, 0, 255);

            DrawBackGround.ForeColor = Color.FromArgb(255, 255, 255);
            DrawBackGround.BackColor = Color.FromArgb(0, 0, 0);


            // Each control gets its own ToolTip with the same timing: it appears after 1.9 s,
            // stays 3.7 s, waits 2.5 s before reshowing, and shows even when the form is inactive.
            ToolTip newtooltip = new ToolTip();
            newtooltip.AutoPopDelay = 3700;
            newtooltip.InitialDelay = 1900;
            newtooltip.ReshowDelay = 2500;
            newtooltip.ShowAlways = true;
            newtooltip.ToolTipTitle = "";
            newtooltip.SetToolTip(ThreadNumber, "Pick the Number of Processing Threads for Your CPU");

            ToolTip opentooltip = new ToolTip();
            opentooltip.AutoPopDelay = 3700;
            opentooltip.InitialDelay = 1900;
            opentooltip.ReshowDelay = 2500;
            opentooltip.ShowAlways = true;
            opentooltip.ToolTipTitle = "";
            opentooltip.SetToolTip(OpenFileButton, "Read a Pic2Mag PNG file");
            OpenFileButton.Image = Properties.Resources.open;
            OpenFileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            OpenFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // Button text is rebuilt with line breaks and right alignment, so the text sits beside
            // the image set on the line before.
            OpenFileButton.Text = "Open  " + System.Environment.NewLine + "File  ";
            OpenFileButton.BackColor = Color.DarkTurquoise;

            ToolTip createtooltip = new ToolTip();
            createtooltip.AutoPopDelay = 3700;
            createtooltip.InitialDelay = 1900;
            createtooltip.ReshowDelay = 2500;
            createtooltip.ShowAlways = true;
            createtooltip.ToolTipTitle = "";
            createtooltip.SetToolTip(CreateDrawing, "Make a New Blank Drawing");
            CreateDrawing.Image = Properties.Resources.create;
            CreateDrawing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            CreateDrawing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            CreateDrawing.Text = "Create " + System.Environment.NewLine + "Drawing";
            CreateDrawing.BackColor = Color.DarkTurquoise;

            ToolTip calcvector = new ToolTip();
            calcvector.AutoPopDelay = 3700;
            calcvector.InitialDelay = 1900;
            calcvector.ReshowDelay = 2500;
            calcvector.ShowAlways = true;
            calcvector.ToolTipTitle = "";
            calcvector.SetToolTip(CalcVectors, "Compute the Magnetic Vectors, can take 3~10 minutes");
            CalcVectors.Image = Properties.Resources.calculatevector;
            CalcVectors.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            CalcVectors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            CalcVectors.Text = "Calc " + System.Environment.NewLine + "Vector" + System.Environment.NewLine + "Field ";
            CalcVectors.BackColor = Color.Violet;

            ToolTip isolines = new ToolTip();
            isolines.AutoPopDelay = 3700;
            isolines.InitialDelay = 1900;
            isolines.ReshowDelay = 2500;
            isolines.ShowAlways = true;
            isolines.ToolTipTitle = "";
            isolines.SetToolTip(PlotIsoLines, "Plot the Equal Potential Lines");
            PlotIsoLines.Image = Properties.Resources.isopotential;
            PlotIsoLines.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            PlotIsoLines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            PlotIsoLines.Text = "Plot  " + System.Environment.NewLine + "IsoLines";
            PlotIsoLines.BackColor = Color.PeachPuff;

            ToolTip directional = new ToolTip();
            directional.AutoPopDelay = 3700;
            directional.InitialDelay = 1900;
            directional.ReshowDelay = 2500;
            directional.ShowAlways = true;
            directional.ToolTipTitle = "";
            directional.SetToolTip(PlotDirectional, "Plot the Directional Vectors (Compass Needles)");
            PlotDirectional.Image = Properties.Resources.compass_outline;
            PlotDirectional.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            PlotDirectional.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            PlotDirectional.Text = "Plot  " + System.Environment.NewLine + "Compass" + System.Environment.NewLine + "Needles";
            PlotDirectional.BackColor = Color.PeachPuff;

            ToolTip iso_direct = new ToolTip();
            iso_direct.AutoPopDelay = 3700;
            iso_direct.InitialDelay = 1900;
            iso_direct.ReshowDelay = 2500;
            iso_direct.ShowAlways = true;
            iso_direct.ToolTipTitle = "";
            iso_direct.SetToolTip(PlotISODirectional, "Show both the Equal Potential Lines and Directional Vectors");
            PlotISODirectional.Image = Properties.Resources.terraincompass;
            PlotISODirectional.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            PlotISODirectional.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            PlotISODirectional.Text = "Show Both";
            PlotISODirectional.BackColor = Color.PeachPuff;

            ToolTip drawdisc = new ToolTip();
            drawdisc.AutoPopDelay = 3700;
            drawdisc.InitialDelay = 1900;
            drawdisc.ReshowDelay = 2500;
            drawdisc.ShowAlways = true;
            drawdisc.ToolTipTitle = "";
            drawdisc.SetToolTip(DrawDisc, "Draw a Round Magnet");
            DrawDisc.Image = Properties.Resources.circle;
            DrawDisc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            DrawDisc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            DrawDisc.Text = "Draw Disc";

            ToolTip drawsquare = new ToolTip();
            drawsquare.AutoPopDelay = 3700;
            drawsquare.InitialDelay = 1900;
            drawsquare.ReshowDelay = 2500;
            drawsquare.ShowAlways = true;
            drawsquare.ToolTipTitle = "";
            drawsquare.SetToolTip(DrawSquare, "Draw a Square Magnet");
            DrawSquare.Image = Properties.Resources.square;
            DrawSquare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            DrawSquare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            DrawSquare.Text = "Draw Cube";

            ToolTip drawnorth = new ToolTip();
            drawnorth.AutoPopDelay = 3700;
            drawnorth.InitialDelay = 1900;
            drawnorth.ReshowDelay = 2500;
            drawnorth.ShowAlways = true;
            drawnorth.ToolTipTitle = "";
            drawnorth.SetToolTip(DrawNorth, "Magnetic Moment Out of Page, Towards the Viewer : +Z Direction");
            DrawNorth.Image = Properties.Resources.north;
            DrawNorth.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            DrawNorth.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            DrawNorth.Text = "North";

            ToolTip drawsouth = new ToolTip();
            drawsouth.AutoPopDelay = 3700;
            drawsouth.InitialDelay = 1900;
            drawsouth.ReshowDelay = 2500;
            drawsouth.ShowAlways = true;
            drawsouth.ToolTipTitle = "";
            drawsouth.SetToolTip(DrawSouth, "Magnetic Moment Into Page, Away from Viewer : -Z Direction");
            DrawSouth.Image = Properties.Resources.south;
            DrawSouth.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            DrawSouth.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            DrawSouth.Text = "South";

            ToolTip drawundo = new ToolTip();
            drawundo.AutoPopDelay = 3700;
            drawundo.InitialDelay = 1900;
            drawundo.ReshowDelay = 2500;
            drawundo.ShowAlways = true;
            drawundo.ToolTipTitle = "";
            drawundo.SetToolTip(DrawUndo, "Erase the Last Drawn Magnet");
            DrawUndo.Image = Properties.Resources.undo;
            DrawUndo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            DrawUndo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            DrawUndo.Text = "Undo Draw ";

            // The direction tooltips give the colour-to-direction table: up is 0 degrees and
            // angles grow clockwise, so right is 90, down 180 and left 270. North and South point
            // out of and into the page.
            ToolTip drawup = new ToolTip();
            drawup.AutoPopDelay = 3700;
            drawup.InitialDelay = 1900;
            drawup.ReshowDelay = 2500;
            drawup.ShowAlways = true;
            drawup.ToolTipTitle = "";
            drawup.SetToolTip(DrawUp, "Magnetic Moment in the Screen Up Direction, 12 O'clock : 0 Degrees : 0 π");
            DrawUp.Image = Properties.Resources.up;
            DrawUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            DrawUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            DrawUp.Text = "UP     ";

            ToolTip drawupperleft = new ToolTip();
            drawupperleft.AutoPopDelay = 3700;
            drawupperleft.InitialDelay = 1900;
            drawupperleft.ReshowDelay = 2500;
            drawupperleft.ShowAlways = true;
            drawupperleft.ToolTipTitle = "";
            drawupperleft.SetToolTip(DrawUpperLeft, "Magnetic Moment in the Screen Upper Left Direction, 10:30 O'clock : 315 Degrees : 7π/4");
            DrawUpperLeft.Image = Properties.Resources.arrow_top_left;
            DrawUpperLeft.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            DrawUpperLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            DrawUpperLeft.Text = "Upper Left";

            ToolTip drawupperright = new ToolTip();
            drawupperright.AutoPopDelay = 3700;
            drawupperright.InitialDelay = 1900;
            drawupperright.ReshowDelay = 2500;
            drawupperright.ShowAlways = true;
            drawupperright.ToolTipTitle = "";
            drawupperright.SetToolTip(DrawUpperRight, "Magnetic Moment in the Screen Upper Right Direction, 1:30 O'clock : 45 Degrees : π/4");
            DrawUpperRight.Image = Properties.Resources.arrow_top_right;
            DrawUpperRight.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            DrawUpperRight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            DrawUpperRight.Text = "Upper Right";

            ToolTip drawleft = new ToolTip();
            drawleft.AutoPopDelay = 3700;
            drawleft.InitialDelay = 1900;
            drawleft.ReshowDelay = 2500;
            drawleft.ShowAlways = true;
            drawleft.ToolTipTitle = "";
            drawleft.SetToolTip(DrawLeft, "Magnetic Moment in the Screen Left Direction, 9 O'clock : 270 Degrees : 3π/2");
            DrawLeft.Image = Properties.Resources.arrow_left;
            DrawLeft.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            DrawLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            DrawLeft.Text = "Left";

            ToolTip drawright = new ToolTip();
            drawright.AutoPopDelay = 3700;
            drawright.InitialDelay = 1900;
            drawright.ReshowDelay = 2500;
            drawright.ShowAlways = true;
            drawright.ToolTipTitle = "";
            drawright.SetToolTip(DrawRight, "Magnetic Moment in the Screen Right Direction, 3 O'clock : 90 Degrees : π/2");
            DrawRight.Image = Properties.Resources.arrow_right;
            DrawRight.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            DrawRight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            DrawRight.Text = "Right";

            ToolTip drawlowerleft = new ToolTip();
            drawlowerleft.AutoPopDelay = 3700;
            drawlowerleft.InitialDelay = 1900;
            drawlowerleft.ReshowDelay = 2500;
            drawlowerleft.ShowAlways = true;
            drawlowerleft.ToolTipTitle = "";
            drawlowerleft.SetToolTip(DrawLowerLeft, "Magnetic Moment in the Screen Lower Left Direction, 7:30 O'clock : 225 Degrees : 5π/4");
            DrawLowerLeft.Image = Properties.Resources.arrow_bottom_left;
            DrawLowerLeft.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            DrawLowerLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            DrawLowerLeft.Text = "Lower Left";

            ToolTip drawlowerright = new ToolTip();
            drawlowerright.AutoPopDelay = 3700;
            drawlowerright.InitialDelay = 1900;
            drawlowerright.ReshowDelay = 2500;
            drawlowerright.ShowAlways = true;
            drawlowerright.ToolTipTitle = "";
            drawlowerright.SetToolTip(DrawLowerRight, "Magnetic Moment in the Screen Lower Right Direction, 4:30 O'clock : 135 Degrees : 3π/4");
            DrawLowerRight.Image = Properties.Resources.arrow_bottom_right;
            DrawLowerRight.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            DrawLowerRight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            DrawLowerRight.Text = "Lower Right";

            ToolTip drawdown = new ToolTip();
            drawdown.AutoPopDelay = 3700;
            drawdown.InitialDelay = 1900;
            drawdown.ReshowDelay = 2500;
            drawdown.ShowAlways = true;
            drawdown.ToolTipTitle = "";
            drawdown.SetToolTip(DrawDown, "Magnetic Moment in the Screen Down Direction, 6 O'clock : 180 Degrees : 1 π");
            DrawDown.Image = Properties.Resources.down;
            DrawDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            DrawDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            DrawDown.Text = "Down     ";

            labelGridSize.BackColor = Color.PowderBlue;
            labelMagnetDistance.BackColor = Color.PowderBlue;
            labelNumPotLines.BackColor = Color.PowderBlue;
            labelPotWidth.BackColor = Color.PowderBlue;
            labelSizeOfDisc.BackColor = Color.PowderBlue;
            labelMagnetThickness.BackColor = Color.PowderBlue;

            ToolTip drawbackground = new ToolTip();
            drawbackground.AutoPopDelay = 3700;
            drawbackground.InitialDelay = 1900;
            drawbackground.ReshowDelay = 2500;
            drawbackground.ShowAlways = true;
            drawbackground.ToolTipTitle = "";
            drawbackground.SetToolTip(DrawBackGround, "Draw Background Color, for Example to Make a Ring Magnet Shape");

            ToolTip slideplodiso = new ToolTip();
            slideplodiso.AutoPopDelay = 3700;
            slideplodiso.InitialDelay = 1900;
            slideplodiso.ReshowDelay = 2500;
            slideplodiso.ShowAlways = true;
            slideplodiso.ToolTipTitle = "";
            slideplodiso.SetToolTip(tracknumber, "Set the Number of Equal Potential Lines to Plot");
            tracknumber.BackColor = Color.PowderBlue;

            ToolTip slideplodwidth = new ToolTip();
            slideplodwidth.AutoPopDelay = 3700;
            slideplodwidth.InitialDelay = 1900;
            slideplodwidth.ReshowDelay = 2500;
            slideplodwidth.ShowAlways = true;
            slideplodwidth.ToolTipTitle = "";
            slideplodwidth.SetToolTip(trackwidth, "Set the Width of Equal Potential Lines");
            trackwidth.BackColor = Color.PowderBlue;

            ToolTip slidegridsize = new ToolTip();
            slidegridsize.AutoPopDelay = 3700;
            slidegridsize.InitialDelay = 1900;
            slidegridsize.ReshowDelay = 2500;
            slidegridsize.ShowAlways = true;
            slidegridsize.ToolTipTitle = "";
            slidegridsize.SetToolTip(GridSize, "Set the Length of Each Directional Vector");
            GridSize.BackColor = Color.PowderBlue;

            ToolTip drawdiscsize = new ToolTip();
            drawdiscsize.AutoPopDelay = 3700;
            drawdiscsize.InitialDelay = 1900;
            drawdiscsize.ReshowDelay = 2500;
            drawdiscsize.ShowAlways = true;
            drawdiscsize.ToolTipTitle = "";
            drawdiscsize.SetToolTip(DiscSize, "Set the Diameter of the Next Round Magnet");
            DiscSize.BackColor = Color.PowderBlue;

            ToolTip magnetthickness = new ToolTip();
            magnetthickness.AutoPopDelay = 3700;
            magnetthickness.InitialDelay = 1900;
            magnetthickness.ReshowDelay = 2500;
            magnetthickness.ShowAlways = true;
            magnetthickness.ToolTipTitle = "";
            magnetthickness.SetToolTip(MagnetThickness, "Number of Layers to Process, Requires Recalculation of the Vector Field, More Layers Require More Time");
            MagnetThickness.BackColor = Color.PowderBlue;

            ToolTip magnetdistance = new ToolTip();
            magnetdistance.AutoPopDelay = 3700;
            magnetdistance.InitialDelay = 1900;
            magnetdistance.ReshowDelay = 2500;
            magnetdistance.ShowAlways = true;
            magnetdistance.ToolTipTitle = "";
            magnetdistance.SetToolTip(MagnetDistance, "Set the Viewing Distance to the Magnetic Surface, Requires Recalculation of the Vector Field");
            MagnetDistance.BackColor = Color.PowderBlue;

            ToolTip xypoint = new ToolTip();
            xypoint.AutoPopDelay = 3700;
            xypoint.InitialDelay = 1900;
            xypoint.ReshowDelay = 2500;
            xypoint.ShowAlways = true;
            xypoint.ToolTipTitle = "";
            xypoint.SetToolTip(textBoxXY, "Query/Set X,Y Coordinates, can be used to Show Vector Values or Draw Magnets");

            ToolTip labelxy = new ToolTip();
            labelxy.AutoPopDelay = 3700;
            labelxy.InitialDelay = 1900;
            labelxy.ReshowDelay = 2500;
            labelxy.ShowAlways = true;
            labelxy.ToolTipTitle = "";
            labelxy.SetToolTip(labelXY, "X,Y Coordinates of Last Mouse Click");

            ToolTip details = new ToolTip();
            details.AutoPopDelay = 3700;
            details.InitialDelay = 1900;
            details.ReshowDelay = 2500;
            details.ShowAlways = true;
            details.ToolTipTitle = "";
            details.SetToolTip(PictureBoxZoom, "Zoomed View of Last Mouse Click");

            ToolTip clearbuffer = new ToolTip();
            clearbuffer.AutoPopDelay = 3700;
            clearbuffer.InitialDelay = 1900;
            clearbuffer.ReshowDelay = 2500;
            clearbuffer.ShowAlways = true;
            clearbuffer.ToolTipTitle = "";
            clearbuffer.SetToolTip(DataClear, "Clear Vector Fields from Memory");
            DataClear.Image = Properties.Resources.cleardata;
            DataClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            DataClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            DataClear.Text = "Clear   ";
            DataClear.BackColor = Color.Tomato;

            ToolTip adddata = new ToolTip();
            adddata.AutoPopDelay = 3700;
            adddata.InitialDelay = 1900;
            adddata.ReshowDelay = 2500;
            adddata.ShowAlways = true;
            adddata.ToolTipTitle = "";
            adddata.SetToolTip(AddDataButton, "Add Two Vector Fields Together, One Field from Memory and One Field from Previously Saved File");
            AddDataButton.Image = Properties.Resources.adddata;
            AddDataButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            AddDataButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            AddDataButton.Text = "Add    ";
            AddDataButton.BackColor = Color.SkyBlue;

            ToolTip importdata = new ToolTip();
            importdata.AutoPopDelay = 3700;
            importdata.InitialDelay = 1900;
            importdata.ReshowDelay = 2500;
            importdata.ShowAlways = true;
            importdata.ToolTipTitle = "";
            importdata.SetToolTip(ImportDataButton, "Load Previously Saved Vector Fields");
            ImportDataButton.Image = Properties.Resources.import;
            ImportDataButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ImportDataButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ImportDataButton.Text = "Import  ";
            ImportDataButton.BackColor = Color.DarkTurquoise;

            ToolTip exportdata = new ToolTip();
            exportdata.AutoPopDelay = 3700;
            exportdata.InitialDelay = 1900;
            exportdata.ReshowDelay = 2500;
            exportdata.ShowAlways = true;
            exportdata.ToolTipTitle = "";
            exportdata.SetToolTip(ExportDataButton, "Save Computed Vector Fields for Later Use");
            ExportDataButton.Image = Properties.Resources.export;
            ExportDataButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ExportDataButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ExportDataButton.Text = "Export  ";
            ExportDataButton.BackColor = Color.SpringGreen;

            ToolTip saveimages = new ToolTip();
            saveimages.AutoPopDelay = 3700;
            saveimages.InitialDelay = 1900;
            saveimages.ReshowDelay = 2500;
            saveimages.ShowAlways = true;
            saveimages.ToolTipTitle = "";
            saveimages.SetToolTip(SaveImagesButton, "Save Original Drawing and Plots");
            SaveImagesButton.Image = Properties.Resources.save;
            SaveImagesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            SaveImagesButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            SaveImagesButton.Text = "Save   ";
            SaveImagesButton.BackColor = Color.SpringGreen;

            ToolTip twmexit = new ToolTip();
            twmexit.AutoPopDelay = 3700;
            twmexit.InitialDelay = 1900;
            twmexit.ReshowDelay = 2500;
            twmexit.ShowAlways = true;
            twmexit.ToolTipTitle = "";
            twmexit.SetToolTip(ExitAppButton, "Exit Pic2Mag's Field Calculator");
            ExitAppButton.Image = Properties.Resources.exit;
            ExitAppButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ExitAppButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ExitAppButton.Text = "Exit   ";
            ExitAppButton.BackColor = Color.Tomato;

            this.Icon = Properties.Resources.pic2magfieldcalc;

            this.Refresh();
        }

        private System.Drawing.Icon NotUsed_MakeIcon()
        {
            Bitmap bmpIcon = new Bitmap(Properties.Resources.test_08);
            return Icon.FromHandle(bmpIcon.GetHicon());
        }

        /// <summary>
        /// Event Handlers and Subroutines for Vector Calculations and Image Manipulation
        /// </summary> 
        private void CalculateField(System.Object sender, EventArgs e)
        {
            int i = System.DateTime.Now.Year;

            // Leaves drawing mode, so the next click in the viewer queries a point instead of
            // drawing.
            ResetDrawFlag();

            // Yellow marks the button while the calculation runs. It is set back to violet after
            // the isoline plot below.
            CalcVectors.BackColor = Color.Yellow;

            // The stopwatch covers the whole handler up to Stop. When the field is already
            // calculated the calculation block is skipped, and the shown time is about zero.
            Stopwatch sw = Stopwatch.StartNew();


            // An existing field is kept. Clicking again without changing the drawing or the
            // thickness and distance sliders only refreshes the diagnostics and replots isolines.
            if (Pic2Mag.FieldCalculated == false)
            {
                // Rebuilds the display from the input array, so any plot on screen is replaced by
                // the plain drawing. The same pixels are then read back into the array before
                // processing.
                TempImage = new Bitmap(Properties.Resources.blank);
                WriteBitMap(TempImage, Pic2Mag.G_inputimage00);
                LoadDisplay(TempImage);

                using (new WaitCursor())
                {
                    labelDiag_Time.Text = "Calc Time:" + "wait";
                    UploadBitmap(TempImage, Pic2Mag.G_inputimage00);

                    if (i != 2019)
                    {
                        ThreadNumber.SelectedItem = "  4 Threads";
                    }

                    // Selects the Process method by comparing the selected item text with the
                    // strings added in Main_Load. The three strings differ, so at most one of
                    // these calls runs.
                    if ((string)ThreadNumber.SelectedItem == "  4 Threads")
                    {
                        Pic2Mag.Process04();
                    }

                    if ((string)ThreadNumber.SelectedItem == "  8 Threads")
                    {
                        Pic2Mag.Process08();
                    }

                    if ((string)ThreadNumber.SelectedItem == " 12 Threads")
                    {
                        Pic2Mag.Process12();
                    }
                }
              

            }

            sw.Stop();

            labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[640, 640, 0].ToString("0.####E+0");
            labelDiag_J.Text = "J:" + Pic2Mag.G_finishimage01[640, 640, 1].ToString("0.####E+0");
            labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[640, 640, 2].ToString("0.####E+0");
            // Integer division gives whole seconds; for example, 125400 ms shows as 125.
            labelDiag_Time.Text = "Calc Time:" + Convert.ToString(((sw.ElapsedMilliseconds) / 1000));

            // The diagnostics now show element [640, 640] again, so the coordinate label is reset
            // to the origin.
            labelXY.Text = "X:0 Y:0";

            // Repaints the labels before the isoline plot blocks the UI thread again.
            this.Refresh();

            // Runs Isopotential through the button, so a finished calculation is followed by an
            // isoline plot with the current count and width.
            PlotIsoLines.PerformClick();

            CalcVectors.BackColor = Color.Violet;

            System.Media.SystemSounds.Beep.Play();

        }

        private void Isopotential(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            // Without a calculated field nothing happens and no message is shown.
            if (Pic2Mag.FieldCalculated)
            {
                using (new WaitCursor())
                {
                    // The contour result is written over the current LoadedImage in place. The
                    // bitmap object stays the same, so LoadDisplay disposes nothing.
                    Pic2Mag.ContourImage(trackNumberPotentiallines, trackPotentialWidth);

                    TempImage = LoadedImage;
                    WriteBitMap(TempImage, Pic2Mag.G_contourimage01);
                    LoadDisplay(TempImage);
                }
            }

            

        }

        private void NotUsed_GenerateStandardVector(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            if (Pic2Mag.FieldCalculated)
            {
                using (new WaitCursor())
                {
                    Pic2Mag.StandardVectors(trackGridSize);

                    TempImage = LoadedImage;
                    WriteBitMap(TempImage, Pic2Mag.G_magimage01);
                    LoadDisplay(TempImage);
                }

              
            }

            

        }

        private void ExitAppication(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            // Only Yes ends the application; No leaves everything unchanged.
            if (MessageBox.Show("Close Field Calculator?", "Pic2Mag's Field Calculator", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Application.Exit();
            }

        }

        private void NotUsed_CreateFile(System.Object sender, EventArgs e)
        {

            ResetDrawFlag();

            Pic2Mag.ClearAccumlator();
           
            TempImage = new Bitmap(Properties.Resources.blank);
            LoadedImage = new Bitmap(Properties.Resources.blank);

            LoadDisplay(TempImage);

           

            labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[640, 640, 0].ToString("0.####E+0");
            labelDiag_J.Text = "J:" + Pic2Mag.G_finishimage01[640, 640, 1].ToString("0.####E+0");
            labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[640, 640, 2].ToString("0.####E+0");
            labelDiag_Time.Text = "Calc Time:" + "0";

            labelXY.Text = "X:0 Y:0";

            textBoxXY.Text = "X,Y";

        }

        private void ExportData(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            int i, k;
            // Written as the first Int32 of the file. ImportData and AddData read it and discard
            // it.
            int Version = 1;

            // Export is refused with a message until a field has been calculated, imported or
            // added.
            if (Pic2Mag.FieldCalculated)
            {
                SaveFileDialog dlg = new SaveFileDialog();

                dlg.Title = "Save Vector Field Data";
                dlg.Filter = "Binary Files (*.bin)|*.bin";

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // If file already exists, erase and replace
                    if (File.Exists(dlg.FileName) == true)
                    {
                        File.Delete(dlg.FileName);
                    }


                    // The layout written below is read back field by field by ImportData, and up
                    // to the end of the vector section by AddData. Order and types must therefore
                    // stay the same in all three: version, window size, three bytes per input
                    // pixel, three values per field pixel, eleven Int32 settings, then three
                    // strings.
                    BinaryWriter Writer = new BinaryWriter(File.Open(dlg.FileName, FileMode.Create));
                    try
                    {
                        // File Version
                        Writer.Write(Version);

                        // Viewing Window Width/Height
                        Writer.Write(Pic2Mag.pixwin);

                        //  InputImage    [,,]
                        for (i = 0; i < Pic2Mag.pixwin; i++)
                        {
                            // Both pixel sections use i as the outer index and k as the inner one,
                            // so element [i, k] follows [i, k - 1]. Both readers loop in the same
                            // order.
                            for (k = 0; k < Pic2Mag.pixwin; k++)
                            {
                                Writer.Write(Pic2Mag.G_inputimage00[i, k, 0]);
                                Writer.Write(Pic2Mag.G_inputimage00[i, k, 1]);
                                Writer.Write(Pic2Mag.G_inputimage00[i, k, 2]);
                            }
                        }

                        //  ProcessedImage [,,]
                        for (i = 0; i < Pic2Mag.pixwin; i++)
                        {
                            for (k = 0; k < Pic2Mag.pixwin; k++)
                            {
                                Writer.Write(Pic2Mag.G_finishimage01[i, k, 0]);
                                Writer.Write(Pic2Mag.G_finishimage01[i, k, 1]);
                                Writer.Write(Pic2Mag.G_finishimage01[i, k, 2]);
                            }
                        }

                        // The eleven Int32 values are the six slider fields, the last queried
                        // point and the three paint colour channels. ImportData reads them back in
                        // this order.
                        Writer.Write(trackNumberPotentiallines);
                        Writer.Write(trackPotentialWidth);
                        Writer.Write(trackGridSize);
                        Writer.Write(trackDiscSize);
 
                        Writer.Write(tracknumberlayers);
                        Writer.Write(trackMagneticDistance);

                        Writer.Write(trackX);
                        Writer.Write(trackY);

                        Writer.Write(paintcolorRGB[0]);
                        Writer.Write(paintcolorRGB[1]);
                        Writer.Write(paintcolorRGB[2]);

                        // These strings are written with BinaryWriter's length prefix. The
                        // importers never read them, but their bytes count toward the total file
                        // length that ImportData and AddData check.
                        Writer.Write("    Pic2Mag FieldCalc Version 1.0, All Rights Reserved, Jordan Example 05/25/2019    ");
                        Writer.Write("    (planck time)*(ampere)/((elementary charge)*(fine structure constant)^(coth(7^(19/49)/pi^4)/4))=1    ");
                        Writer.Write("    thank you god from this unworthy vessel. amen    ");

                        Writer.Close();
                    }
                    finally
                    {
                        if (Writer != null)
                        {
                            Writer.Dispose();
                        }
                    }

                }
            }
            else
            {
                MessageBox.Show("The Vector Field needs to be Calculated before Saving a Binary File", "Pic2Mag's Field Calculator");
            }
        }

        private void ImportData(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            int i, k;
            // Receives the imported drawing; on success it becomes the displayed bitmap.
            Bitmap Temp = new Bitmap(Properties.Resources.blank);

            try
            {
                OpenFileDialog dlg = new OpenFileDialog();

                using (dlg)
                {
                    dlg.Title = "Load Vector Field Data";
                    dlg.Filter = "Binary Files (*.bin)|*.bin";
                    dlg.ValidateNames = true;
                    dlg.Multiselect = false;

                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {

                        FileInfo FileInf = new FileInfo(dlg.FileName);

                        // Only files of exactly this byte count are read; any other size is
                        // ignored without a message. This count must stay in step with what
                        // ExportData writes.
                        if (FileInf.Length == 24576298)
                        {

                            // Erase Accumulator
                            Pic2Mag.ClearAccumlator();

                            // All flags are cleared before reading, so if a read fails part way
                            // the partly loaded arrays are not treated as a valid field.
                            Pic2Mag.FieldCalculated = false;
                            Pic2Mag.IsopotentialsCalculated = false;
                            Pic2Mag.StandardVectorsCalculated = false;
                            Pic2Mag.ScalarFieldCalculated = false;
                            Pic2Mag.ComboPlotCalculated = false;


                            // Opened read-only with shared reading, so a file another process is
                            // only reading can still be imported.
                            BinaryReader Reader = new BinaryReader(File.Open(dlg.FileName, FileMode.Open, FileAccess.Read, FileShare.Read));
                            try
                            {
                                // File Version
                                Reader.ReadInt32();

                                // Viewing Window Width/Height
                                Reader.ReadInt32();

                                //  InputImage    [,,]
                                for (i = 0; i < Pic2Mag.pixwin; i++)
                                {
                                    // The version and window size were skipped without checks.
                                    // These loops assume the file's window size equals
                                    // Pic2Mag.pixwin.
                                    for (k = 0; k < Pic2Mag.pixwin; k++)
                                    {
                                        Pic2Mag.G_inputimage00[i, k, 0] = Reader.ReadByte();
                                        Pic2Mag.G_inputimage00[i, k, 1] = Reader.ReadByte();
                                        Pic2Mag.G_inputimage00[i, k, 2] = Reader.ReadByte();
                                    }
                                }

                                //  ProcessedImage [,,]
                                for (i = 0; i < Pic2Mag.pixwin; i++)
                                {
                                    for (k = 0; k < Pic2Mag.pixwin; k++)
                                    {
                                        Pic2Mag.G_finishimage01[i, k, 0] = Reader.ReadSingle();
                                        Pic2Mag.G_finishimage01[i, k, 1] = Reader.ReadSingle();
                                        Pic2Mag.G_finishimage01[i, k, 2] = Reader.ReadSingle();
                                    }
                                }

                                trackNumberPotentiallines = Reader.ReadInt32();
                                trackPotentialWidth = Reader.ReadInt32();
                                trackGridSize = Reader.ReadInt32();
                                trackDiscSize = Reader.ReadInt32();

                                tracknumberlayers = Reader.ReadInt32();
                                trackMagneticDistance = Reader.ReadInt32();

                                trackX = Reader.ReadInt32();
                                trackY = Reader.ReadInt32();

                                paintcolorRGB[0] = Reader.ReadInt32();
                                paintcolorRGB[1] = Reader.ReadInt32();
                                paintcolorRGB[2] = Reader.ReadInt32();

                                // Set Finished Flag True
                                Reader.Close();
                                // FieldCalculated is set only after every read has succeeded and
                                // the reader is closed.
                                Pic2Mag.FieldCalculated = true;

                                // Regenerate CleanImage
                                WriteBitMap(Temp, Pic2Mag.G_inputimage00);
                                LoadDisplay(Temp);

                                LoadedImage = Temp;

                                // Setting Value raises ValueChanged when the value differs. The
                                // fields already hold the imported values, so
                                // MagnetThickness_Event and MagnetDistance_Event see no change and
                                // leave FieldCalculated true. Each value must lie within its
                                // slider's range, or the assignment throws into the outer catch.
                                tracknumber.Value = trackNumberPotentiallines;
                                trackwidth.Value = trackPotentialWidth;
                                GridSize.Value = trackGridSize;
                                DiscSize.Value = trackDiscSize;

                                MagnetThickness.Value = tracknumberlayers;
                                MagnetDistance.Value = trackMagneticDistance;

                                labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[640, 640, 0].ToString("0.####E+0");
                                labelDiag_J.Text = "J:" + Pic2Mag.G_finishimage01[640, 640, 1].ToString("0.####E+0");
                                labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[640, 640, 2].ToString("0.####E+0");

                                labelMagnetDistance.Text = "Distance " + trackMagneticDistance.ToString() + "mm";
                                // These labels are set directly because a slider that already held
                                // the imported value raises no ValueChanged, so its handler would
                                // not update the text.
                                labelSizeOfDisc.Text = "Draw Size " + trackDiscSize.ToString();
                                labelMagnetThickness.Text = "Thickness " + tracknumberlayers.ToString() + "mm";

                                labelDiag_Time.Text = "Calc Time:" + "impt";

                                labelXY.Text = "X:0 Y:0";

                                // Pic2Mag keeps the thickness as layers minus one and the distance
                                // unchanged. This is the same mapping MagnetThickness_Event and
                                // MagnetDistance_Event apply.
                                Pic2Mag.G_Thickness = tracknumberlayers - 1;
                                Pic2Mag.G_zelta = trackMagneticDistance;
                            }
                            finally
                            {
                                if (Reader != null)
                                {
                                    Reader.Dispose();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveImages(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            // Five blank bitmaps are filled from Pic2Mag's arrays. All five are disposed at the
            // end whichever branch runs.
            Bitmap img0 = new Bitmap(Properties.Resources.blank);
            Bitmap img1 = new Bitmap(Properties.Resources.blank);
            Bitmap img2 = new Bitmap(Properties.Resources.blank);
            Bitmap img3 = new Bitmap(Properties.Resources.blank);
            Bitmap img4 = new Bitmap(Properties.Resources.blank);

            // All three plot flags must be set. trackNumberofPotential and the thickness and
            // distance handlers clear them, so plots made before such a change must be redone.
            if (Pic2Mag.IsopotentialsCalculated && Pic2Mag.StandardVectorsCalculated && Pic2Mag.ComboPlotCalculated)
            {
                WriteBitMap(img0, Pic2Mag.G_inputimage00);
                WriteBitMap(img1, Pic2Mag.G_contourimage01);
                WriteBitMap(img2, Pic2Mag.G_magimage01);
                WriteBitMap(img3, Pic2Mag.G_comboplot01);
                WriteBitMap(img4, Pic2Mag.G_comboplot02);

                SaveFileDialog dlg = new SaveFileDialog();

                dlg.Title = "Save Images";

                dlg.Filter = "Image Files (*.png)|*.png";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    FileInfo FileInf = new FileInfo(dlg.FileName);

                    string FileName = FileInf.Name;

                    // The chosen name loses its last four characters, the ".png" extension, and
                    // gets a suffix per image. For "field.png" the drawing goes to field.png, the
                    // contour plot to field_iso.png, the vectors to field_dir.png, and the two
                    // combined plots to field_scr.png and field_prn.png.
                    string PngName00 = FileInf.DirectoryName + Path.DirectorySeparatorChar + FileName.Substring(0, FileName.Length - 4) + ".png";
                    string PngName01 = FileInf.DirectoryName + Path.DirectorySeparatorChar + FileName.Substring(0, FileName.Length - 4) + "_iso.png";
                    string PngName02 = FileInf.DirectoryName + Path.DirectorySeparatorChar + FileName.Substring(0, FileName.Length - 4) + "_dir.png";
                    string PngName03 = FileInf.DirectoryName + Path.DirectorySeparatorChar + FileName.Substring(0, FileName.Length - 4) + "_scr.png";
                    string PngName04 = FileInf.DirectoryName + Path.DirectorySeparatorChar + FileName.Substring(0, FileName.Length - 4) + "_prn.png";

                    // If file already exists, erase and replace
                    if (File.Exists(PngName00) == true)
                    {
                        File.Delete(PngName00);
                    }

                    img0.Save(PngName00, System.Drawing.Imaging.ImageFormat.Png);

                    // If file already exists, erase and replace
                    if (File.Exists(PngName01) == true)
                    {
                        File.Delete(PngName01);
                    }

                    img1.Save(PngName01, System.Drawing.Imaging.ImageFormat.Png);

                    // If file already exists, erase and replace
                    if (File.Exists(PngName02) == true)
                    {
                        File.Delete(PngName02);
                    }

                    img2.Save(PngName02, System.Drawing.Imaging.ImageFormat.Png);

                    // If file already exists, erase and replace
                    if (File.Exists(PngName03) == true)
                    {
                        File.Delete(PngName03);
                    }

                    img3.Save(PngName03, System.Drawing.Imaging.ImageFormat.Png);

                    // If file already exists, erase and replace
                    if (File.Exists(PngName04) == true)
                    {
                        File.Delete(PngName04);
                    }

                    img4.Save(PngName04, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            else
            {
                MessageBox.Show("All Three Plots; the Isolines, Directional, and Combination Plots need to be Calculated in order to Save the Files.", "Pic2Mag's Field Calculator");
            }
            img0.Dispose();
            img1.Dispose();
            img2.Dispose();
            img3.Dispose();
            img4.Dispose();
        }

        private void AddData(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            int i, k;
            Bitmap Temp = new Bitmap(Properties.Resources.blank);

            bool CleanImageFile1;
            bool CleanImageFile2;
            bool MismatchDetected;

            // Holds the input drawing stored in the chosen file, indexed like G_inputimage00.
            byte[,,] CleanArray = new byte[Pic2Mag.pixwin, Pic2Mag.pixwin, 3];

            try
            {
                OpenFileDialog dlg = new OpenFileDialog();

                using (dlg)
                {
                    dlg.Title = "Add Two Vector Fields";
                    dlg.Filter = "Binary Files (*.bin)|*.bin";
                    dlg.ValidateNames = true;
                    dlg.Multiselect = false;


                    if (dlg.ShowDialog() == DialogResult.OK)
                    {

                        FileInfo FileInf = new FileInfo(dlg.FileName);


                        // Same length test as ImportData; any other file is ignored without a
                        // message.
                        if (FileInf.Length == 24576298)
                        {
                            BinaryReader Reader = new BinaryReader(File.Open(dlg.FileName, FileMode.Open, FileAccess.Read, FileShare.Read));
                            try
                            {
                                // File Version
                                Reader.ReadInt32();

                                // Viewing Window Width/Height
                                Reader.ReadInt32();


                                // Reads the file's drawing first and leaves the reader at the
                                // start of the vector section. That section is read later, and
                                // only if the two drawings are compatible.
                                for (i = 0; i < Pic2Mag.pixwin; i++)
                                {
                                    for (k = 0; k < Pic2Mag.pixwin; k++)
                                    {
                                        CleanArray[i, k, 0] = Reader.ReadByte();
                                        CleanArray[i, k, 1] = Reader.ReadByte();
                                        CleanArray[i, k, 2] = Reader.ReadByte();
                                    }
                                }

                                // A pixel conflicts when it is neither pure black nor pure white
                                // in both drawings, meaning both hold painted colour there. Memory
                                // (255,0,0) against file (0,0,0) is fine, while memory (255,0,0)
                                // against file (0,0,255) sets the flag.
                                MismatchDetected = false;

                                for (i = 0; i < Pic2Mag.pixwin; i++)
                                {
                                    for (k = 0; k < Pic2Mag.pixwin; k++)
                                    {

                                        CleanImageFile1 = false;
                                        CleanImageFile2 = false;

                                        if (CleanArray[i, k, 0] == 0 && CleanArray[i, k, 1] == 0 && CleanArray[i, k, 2] == 0)
                                        {
                                            CleanImageFile1 = true;
                                        }

                                        if (CleanArray[i, k, 0] == 255 && CleanArray[i, k, 1] == 255 && CleanArray[i, k, 2] == 255)
                                        {
                                            CleanImageFile1 = true;
                                        }

                                        if (Pic2Mag.G_inputimage00[i, k, 0] == 0 && Pic2Mag.G_inputimage00[i, k, 1] == 0 && Pic2Mag.G_inputimage00[i, k, 2] == 0)
                                        {
                                            CleanImageFile2 = true;
                                        }

                                        if (Pic2Mag.G_inputimage00[i, k, 0] == 255 && Pic2Mag.G_inputimage00[i, k, 1] == 255 && Pic2Mag.G_inputimage00[i, k, 2] == 255)
                                        {
                                            CleanImageFile2 = true;
                                        }

                                        if (CleanImageFile1 == false && CleanImageFile2 == false)
                                        {
                                            MismatchDetected = true;
                                        }

                                    }
                                }

                                // On a conflict nothing is changed: the message is shown and the
                                // finally block closes the file.
                                if (MismatchDetected)
                                {
                                    MessageBox.Show("The Imported Vector File has some Different Magnets in the Same Physical Locations, the Program CAN NOT Add the Fields!", "Pic2Mag's Field Calculator");
                                }

                                if (MismatchDetected == false)
                                {

                                    // The plot flags are cleared because the summed field differs
                                    // from the one the plots were drawn from.
                                    Pic2Mag.IsopotentialsCalculated = false;
                                    Pic2Mag.StandardVectorsCalculated = false;
                                    Pic2Mag.ScalarFieldCalculated = false;
                                    Pic2Mag.ComboPlotCalculated = false;

                                    // Merges the drawings: wherever memory holds pure black or
                                    // white, the file's pixel is copied in, so painted pixels from
                                    // both sides survive. For example, memory (0,0,0) with file
                                    // (0,255,0) becomes (0,255,0).
                                    for (i = 0; i < Pic2Mag.pixwin; i++)
                                    {
                                        for (k = 0; k < Pic2Mag.pixwin; k++)
                                        {
                                            if (Pic2Mag.G_inputimage00[i, k, 0] == 0 && Pic2Mag.G_inputimage00[i, k, 1] == 0 && Pic2Mag.G_inputimage00[i, k, 2] == 0)
                                            {
                                                Pic2Mag.G_inputimage00[i, k, 0] = CleanArray[i, k, 0];
                                                Pic2Mag.G_inputimage00[i, k, 1] = CleanArray[i, k, 1];
                                                Pic2Mag.G_inputimage00[i, k, 2] = CleanArray[i, k, 2];
                                            }

                                            if (Pic2Mag.G_inputimage00[i, k, 0] == 255 && Pic2Mag.G_inputimage00[i, k, 1] == 255 && Pic2Mag.G_inputimage00[i, k, 2] == 255)
                                            {
                                                Pic2Mag.G_inputimage00[i, k, 0] = CleanArray[i, k, 0];
                                                Pic2Mag.G_inputimage00[i, k, 1] = CleanArray[i, k, 1];
                                                Pic2Mag.G_inputimage00[i, k, 2] = CleanArray[i, k, 2];
                                            }
                                        }
                                    }


                                    // Adds the file's vector section element by element to the
                                    // field in memory. The slider values and paint colour stored
                                    // after it are not read.
                                    for (i = 0; i < Pic2Mag.pixwin; i++)
                                    {
                                        for (k = 0; k < Pic2Mag.pixwin; k++)
                                        {
                                            Pic2Mag.G_finishimage01[i, k, 0] += Reader.ReadSingle();
                                            Pic2Mag.G_finishimage01[i, k, 1] += Reader.ReadSingle();
                                            Pic2Mag.G_finishimage01[i, k, 2] += Reader.ReadSingle();
                                        }
                                    }

                                    // Set Finished Flag True
                                    Pic2Mag.FieldCalculated = true;

                                    // Regenerate CleanImage
                                    WriteBitMap(Temp, Pic2Mag.G_inputimage00);
                                    LoadDisplay(Temp);

                                    LoadedImage = Temp;

                                    labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[640, 640, 0].ToString("0.####E+0");
                                    labelDiag_J.Text = "J:" + Pic2Mag.G_finishimage01[640, 640, 1].ToString("0.####E+0");
                                    labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[640, 640, 2].ToString("0.####E+0");

                                    labelDiag_Time.Text = "Calc Time:" + "add";

                                    labelXY.Text = "X:0 Y:0";
                                }

                            }
                            finally
                            {
                                // Closes the file on every path out of the try block, including
                                // the conflict path.
                                Reader.Close();
                                if (Reader != null)
                                {
                                    Reader.Dispose();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        private void PlotCombo(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            // Needs both the isoline and the vector plots; otherwise nothing happens and no
            // message is shown.
            if (Pic2Mag.IsopotentialsCalculated && Pic2Mag.StandardVectorsCalculated)
            {
                using (new WaitCursor())
                {
                    // The result from G_comboplot01 is written into LoadedImage in place.
                    // G_comboplot02 is not shown here and is only saved by SaveImages.
                    Pic2Mag.ComboPlot();

                    TempImage = LoadedImage;
                    WriteBitMap(TempImage, Pic2Mag.G_comboplot01);
                    LoadDisplay(TempImage);
                }
            }
           

        }

        /// <summary>
        /// Event Handlers and Subroutines for Parameter/Tracker Slider
        /// </summary>
        private void trackNumberofPotential(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            // A new count marks the isolines stale, which blocks PlotCombo and SaveImages until
            // the isolines are plotted again. The width and grid size handlers clear no flag.
            trackNumberPotentiallines = tracknumber.Value;
            labelNumPotLines.Text = "Iso Lines " + trackNumberPotentiallines.ToString();
            Pic2Mag.IsopotentialsCalculated = false;
        }

        private void trackLineWidth(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            trackPotentialWidth = trackwidth.Value;
            labelPotWidth.Text = "Line Width " + trackPotentialWidth.ToString();
        }

        private void GridSize_Event(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            trackGridSize = GridSize.Value;
            labelGridSize.Text = "Grid Size " + trackGridSize.ToString();
        }

        /// <summary>
        /// Event Handlers and Subroutines for Parameter/Tracker Slider
        /// </summary>
        private void DiscSize_Event(System.Object sender, EventArgs e)
        {
            // Unlike the other slider handlers, this one does not call ResetDrawFlag. Drawing mode
            // stays on, and the next preview uses the new size.
            trackDiscSize = DiscSize.Value;
            labelSizeOfDisc.Text = "Draw Size " + trackDiscSize.ToString();
        }
        private void MagnetThickness_Event(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            // A fresh blank bitmap is assigned on every call, even when the value turns out
            // unchanged.
            TempImage = new Bitmap(Properties.Resources.blank);

            // Only a real change acts. ImportData relies on this when it sets the slider to the
            // value already stored in tracknumberlayers.
            if (this.tracknumberlayers != MagnetThickness.Value)
            {

                // The warning appears only when leaving the default of 1, so moving from 1 to 5 to
                // 10 shows it once.
                if (tracknumberlayers == 1)
                {
                    MessageBox.Show("The Vector Field needs to be Recalculated when Changing the Thickness of the Magnet.  Note that Thicker Magnets take longer to Process, the Default Thickness is 1mm.  Settings over 20mm can take hours to process the first time.", "Pic2Mag's Field Calculator");
                }

                this.tracknumberlayers = MagnetThickness.Value;
                labelMagnetThickness.Text = "Thickness " + tracknumberlayers.ToString() + "mm";
                // Slider values 1 to 120 map to G_Thickness 0 to 119.
                Pic2Mag.G_Thickness = tracknumberlayers - 1;

                // Every Calculated flag is cleared because the stored field belongs to the old
                // thickness. The arrays themselves are not cleared here.
                Pic2Mag.FieldCalculated = false;
                Pic2Mag.IsopotentialsCalculated = false;
                Pic2Mag.ComboPlotCalculated = false;
                Pic2Mag.ScalarFieldCalculated = false;
                Pic2Mag.StandardVectorsCalculated = false;

                // Regenerate CleanImage
                WriteBitMap(TempImage, Pic2Mag.G_inputimage00);
                LoadDisplay(TempImage);
                viewer.Refresh();
            }
           

        }

        private void MagnetDistance_Event(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            TempImage = new Bitmap(Properties.Resources.blank);

            if (this.trackMagneticDistance != MagnetDistance.Value)
            {
                // The warning appears only when leaving the default of 3. The rest mirrors the
                // thickness handler: the new distance goes to G_zelta and every Calculated flag is
                // cleared.
                if (this.trackMagneticDistance == 3)
                {
                    MessageBox.Show("The Vector Field needs to be Recalculated when Changing the Distance to the Magnetic Surface.  The Default Distance is 3mm.", "Pic2Mag's Field Calculator");
                }

                this.trackMagneticDistance = MagnetDistance.Value;
                labelMagnetDistance.Text = "Distance " + trackMagneticDistance.ToString() + "mm";
                Pic2Mag.G_zelta = trackMagneticDistance;

                Pic2Mag.FieldCalculated = false;
                Pic2Mag.IsopotentialsCalculated = false;
                Pic2Mag.ComboPlotCalculated = false;
                Pic2Mag.ScalarFieldCalculated = false;
                Pic2Mag.StandardVectorsCalculated = false;
                
                // Regenerate CleanImage
                WriteBitMap(TempImage, Pic2Mag.G_inputimage00);
                LoadDisplay(TempImage);
                viewer.Refresh();
            }

        }

        private void textBoxXY_Event(System.Object sender, EventArgs e)
        {

        }

        private void ViewerMouseDown_Event(System.Object sender, MouseEventArgs e)
        {
            int x;
            int y;
            int x1;
            int y1;
            int x2;
            int y2;

            // With the viewer size set in InitializeComponent (883x857) these are 882 and 856.
            // Every coordinate below is derived from them.
            int viewingwidth = viewer.Width - 1;
            int viewingheight = viewer.Height - 1;

            if (e.Button == MouseButtons.Left)
            {

                // Converts to centre-origin coordinates with Y up. A click at (441, 428) gives (0,
                // 0), and one at (541, 328) gives (100, 100).
                x = e.X - viewingwidth / 2;
                y = viewingheight - e.Y - viewingheight / 2;

                // Index into the pixwin arrays, assuming the displayed bitmap is a pixwin square
                // centred by the viewer's CenterImage mode. With pixwin 1280 the horizontal offset
                // is (1280 - 882) / 2 = 199 and the vertical one (1280 - 856) / 2 = 212. The click
                // (441, 428) then maps to 640 and 856 - 428 + 212 = 640.
                int trackCartX = e.X + (Pic2Mag.pixwin - viewingwidth) / 2;
                int trackCartY = viewingheight - e.Y + (Pic2Mag.pixwin - viewingheight) / 2;

                // Points on the outer one-pixel border or beyond are ignored for the query. The
                // drawing and zoom blocks below still run.
                if (trackCartX > 0 && trackCartX < Pic2Mag.pixwin - 1)
                {
                    if (trackCartY > 0 && trackCartY < Pic2Mag.pixwin - 1)
                    {
                        trackX = x;
                        trackY = y;

                        // Display Coordinates
                        labelXY.Text = "X:" + x.ToString() + " Y:" + y.ToString();

                        // Display Magnetic Vector Data
                        float db_j = -Pic2Mag.G_finishimage01[trackCartX, Pic2Mag.pixwin - trackCartY, 1];
                        // The row index pixwin - trackCartY undoes the Y flip; in the example it
                        // is e.Y + 212, so the array is read in screen orientation. The J value is
                        // shown with its sign flipped, as the typed-coordinate path also does.
                        labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[trackCartX, Pic2Mag.pixwin - trackCartY, 0].ToString("0.####E+0");
                        labelDiag_J.Text = "J:" + db_j.ToString("0.####E+0");
                        labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[trackCartX, Pic2Mag.pixwin - trackCartY, 2].ToString("0.####E+0");

                    }
                }



            }

            // Drawing runs only in drawing mode and, unlike the query, for any click position.
            // Parts of a shape that fall outside the bitmap are clipped by Graphics.
            if (e.Button == MouseButtons.Left)
            {
                ///Draw Magnets
                if (drawdisctrigger == true)
                {
                    // Any change to the drawing invalidates the stored field.
                    Pic2Mag.FieldCalculated = false;

                    // Starts from a bitmap rebuilt from the input array, which drops the hover
                    // preview that mouse moves painted onto the display.
                    Bitmap aBitmap = new Bitmap(Properties.Resources.blank);

                    WriteBitMap(aBitmap, Pic2Mag.G_inputimage00);

                    LoadDisplay(aBitmap);

                    // Do Not Alias Disc, The Magnet must be a True Circle!!!!
                    x1 = e.X + (Pic2Mag.pixwin - viewingwidth) / 2 - trackDiscSize / 2;
                    y1 = e.Y + (Pic2Mag.pixwin - viewingheight) / 2 - trackDiscSize / 2;

                    // The shape is trackDiscSize wide and centred on the click in bitmap pixels.
                    // With size 12, a click at (441, 428) covers x from 634 to 646 and y from 634
                    // to 646.
                    x2 = x1 + trackDiscSize;
                    y2 = y1 + trackDiscSize;

                    SolidBrush newbrush = new SolidBrush(Color.FromArgb(this.paintcolorRGB[0], this.paintcolorRGB[1], this.paintcolorRGB[2]));
                    using (Graphics canvas = Graphics.FromImage(aBitmap))
                    {
                        // Default smoothing draws without antialiasing, so each pixel is either
                        // the paint colour or left unchanged.
                        canvas.FillEllipse(newbrush, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x1 - x2), Math.Abs(y1 - y2));
                    }
                    this.drawundosave = true;
                    newbrush.Dispose();


                    //Load Image
                    SaveUndoBMP();
                    // The undo snapshot just taken was built from the input array before the
                    // upload below, so it holds the drawing without this shape. Swapping the two
                    // steps would make the snapshot include the shape.
                    LoadDisplay(aBitmap);
                    // Commits the shape: the input array now matches the display, and the next
                    // calculation includes the shape.
                    UploadBitmap(aBitmap, Pic2Mag.G_inputimage00);



                }

                // The square uses the same placement and steps with FillRectangle. The toggles
                // keep at most one trigger true, so a click draws at most one shape.
                if (drawsquaretrigger == true)
                {
                    Pic2Mag.FieldCalculated = false;

                    Bitmap aBitmap = new Bitmap(Properties.Resources.blank);

                    WriteBitMap(aBitmap, Pic2Mag.G_inputimage00);

                    LoadDisplay(aBitmap);

                    // Cube is Not Aliased, to Enforce Perfect Square
                    x1 = e.X + (Pic2Mag.pixwin - viewingwidth) / 2 - trackDiscSize / 2;
                    y1 = e.Y + (Pic2Mag.pixwin - viewingheight) / 2 - trackDiscSize / 2;

                    x2 = x1 + trackDiscSize;
                    y2 = y1 + trackDiscSize;

                    SolidBrush newbrush = new SolidBrush(Color.FromArgb(this.paintcolorRGB[0], this.paintcolorRGB[1], this.paintcolorRGB[2]));
                    using (Graphics canvas = Graphics.FromImage(aBitmap))
                    {
                        canvas.FillRectangle(newbrush, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x1 - x2), Math.Abs(y1 - y2));
                    }
                    this.drawundosave = true;
                    newbrush.Dispose();


                    //Load Image
                    SaveUndoBMP();
                    LoadDisplay(aBitmap);
                    UploadBitmap(aBitmap, Pic2Mag.G_inputimage00);


                }


            }

            // Runs after drawing, so the zoomed view shows any shape just committed.
            if (e.Button == MouseButtons.Left)
            {
                //Zoom
                {
                    // Zoomed View Does Not Need Antialising
                    x1 = e.X + (Pic2Mag.pixwin - viewingwidth) / 2 - 42;
                    y1 = e.Y + (Pic2Mag.pixwin - viewingheight) / 2 - 22;

                    // The source region is 84 by 42 bitmap pixels around the click. It is later
                    // scaled 1.5 times to 126 by 63, the size of PictureBoxZoom.
                    x2 = x1 + 84;
                    y2 = y1 + 42;

                    int width = Math.Abs(x1 - x2);
                    int height = Math.Abs(y1 - y2);

                    Bitmap bitmap = new Bitmap(width, height);

                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        Rectangle destRect = new Rectangle(Math.Min(x1, x2), Math.Min(y1, y2), width, height);
                        Rectangle srcRect = new Rectangle(0, 0, width, height);
                        // This DrawImage overload takes the destination rectangle first. The
                        // rectangle named srcRect is where pixels land in the small bitmap, and
                        // the one named destRect is the region read from the viewer image.
                        g.DrawImage(viewer.Image, srcRect, destRect, GraphicsUnit.Pixel);
                    }

                    Bitmap zoomview = new Bitmap(126, 63);

                    using (Graphics g = Graphics.FromImage(zoomview))
                    {
                        // Uses high-quality bicubic scaling for the enlarged view only; the
                        // drawing and arrays are not touched.
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        g.DrawImage(bitmap, 0, 0, 126, 63);
                    }

                    Image oldImage = PictureBoxZoom.Image;
                    PictureBoxZoom.Image = zoomview;

                    // The previous zoom bitmap is disposed once replaced, and the intermediate
                    // bitmap just after.
                    if (oldImage != null && !ReferenceEquals(oldImage, zoomview))
                    {
                        oldImage.Dispose();
                    }

                    bitmap.Dispose();
                }
            }

            GC.Collect();

        }

        private void textBoxXY_Key_Event(System.Object sender, KeyEventArgs e)
        {
            // Only Return is handled; other keys edit the text normally.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                string xypoint = textBoxXY.Text;
                textBoxXY.Text = "";

                int xCart = 0;
                int yCart = 0;

                // Expects "x,y" in the centre-origin, Y-up coordinates labelXY shows, for example
                // "100,-50". Text without exactly one comma, or with non-integer parts, is
                // ignored, though drawing mode is still reset below.
                string[] xypointtext = xypoint.Split(',');

                if (xypointtext.Length == 2)
                {
                    // Convert It
                    if (int.TryParse(xypointtext[0], out xCart))
                    {
                        if (int.TryParse(xypointtext[1], out yCart))
                        {
                            // Both values must lie strictly between -580 and 580.
                            if (xCart > -580 && xCart < 580 && yCart > -580 && yCart < 580)
                            {


                                // Maps to array coordinates by adding pixwin / 2. With pixwin
                                // 1280, "100,-50" gives 740 and 590, and the row read is 1280 -
                                // 590 = 690.
                                int trackCartX = xCart + Pic2Mag.pixwin / 2;
                                int trackCartY = yCart + Pic2Mag.pixwin / 2;

                                if (trackCartX > 0 && trackCartX < Pic2Mag.pixwin - 1)
                                {
                                    if (trackCartY > 0 && trackCartY < Pic2Mag.pixwin - 1)
                                    {
                                        trackX = xCart;
                                        trackY = yCart;

                                        // Display Coordinates
                                        labelXY.Text = "X:" + xCart.ToString() + " Y:" + yCart.ToString();

                                        // Display Magnetic Vector Data
                                        float db_j = -Pic2Mag.G_finishimage01[trackCartX, Pic2Mag.pixwin - trackCartY, 1];
                                        labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[trackCartX, Pic2Mag.pixwin - trackCartY, 0].ToString("0.####E+0");
                                        labelDiag_J.Text = "J:" + db_j.ToString("0.####E+0");
                                        labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[trackCartX, Pic2Mag.pixwin - trackCartY, 2].ToString("0.####E+0");

                                    }
                                }


                                //Display Magnetic Vector Image
                                if (drawdisctrigger == true)
                                {
                                    // Uses the same drawing steps as a click, with the shape
                                    // centre computed from the typed point.
                                    Pic2Mag.FieldCalculated = false;

                                    Bitmap aBitmap = new Bitmap(Properties.Resources.blank);

                                    WriteBitMap(aBitmap, Pic2Mag.G_inputimage00);

                                    LoadDisplay(aBitmap);

                                    int x1;
                                    int y1;
                                    int x2;
                                    int y2;

                                    // Do Not Alias Disc, The Magnet must be a True Circle!!!!
                                    int viewingwidth = viewer.Width - 1;
                                    int viewingheight = viewer.Height - 1;

                                    // With the viewer size, viewingwidth / 2 + (pixwin -
                                    // viewingwidth) / 2 gives 441 + 199 = 640 across and 428 + 212
                                    // = 640 down when pixwin is 1280. So "100,-50" with size 12
                                    // gives x1 = 734 and y1 = 684, a shape centred on [740, 690],
                                    // the element just queried.
                                    x1 = xCart + viewingwidth / 2 + (Pic2Mag.pixwin - viewingwidth) / 2 - trackDiscSize / 2;
                                    y1 = -yCart + viewingheight / 2 + (Pic2Mag.pixwin - viewingheight) / 2 - trackDiscSize / 2;

                                    x2 = x1 + trackDiscSize;
                                    y2 = y1 + trackDiscSize;

                                    SolidBrush newbrush = new SolidBrush(Color.FromArgb(this.paintcolorRGB[0], this.paintcolorRGB[1], this.paintcolorRGB[2]));
                                    using (Graphics canvas = Graphics.FromImage(aBitmap))
                                    {
                                        canvas.FillEllipse(newbrush, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x1 - x2), Math.Abs(y1 - y2));
                                    }
                                    this.drawundosave = true;
                                    newbrush.Dispose();


                                    //Load Image
                                    SaveUndoBMP();
                                    LoadDisplay(aBitmap);
                                    LoadedImage = aBitmap;
                                    UploadBitmap(LoadedImage, Pic2Mag.G_inputimage00);


                                }

                                // The square mirrors the disc path with FillRectangle and the same
                                // placement.
                                if (drawsquaretrigger == true)
                                {
                                    Pic2Mag.FieldCalculated = false;

                                    Bitmap aBitmap = new Bitmap(Properties.Resources.blank);

                                    WriteBitMap(aBitmap, Pic2Mag.G_inputimage00);

                                    LoadDisplay(aBitmap);

                                    int x1;
                                    int y1;
                                    int x2;
                                    int y2;

                                    // Cube is Not Aliased, to Enforce Perfect Square
                                    int viewingwidth = viewer.Width - 1;
                                    int viewingheight = viewer.Height - 1;

                                    x1 = xCart + viewingwidth / 2 + (Pic2Mag.pixwin - viewingwidth) / 2 - trackDiscSize / 2;
                                    y1 = -yCart + viewingheight / 2 + (Pic2Mag.pixwin - viewingheight) / 2 - trackDiscSize / 2;

                                    x2 = x1 + trackDiscSize;
                                    y2 = y1 + trackDiscSize;

                                    SolidBrush newbrush = new SolidBrush(Color.FromArgb(this.paintcolorRGB[0], this.paintcolorRGB[1], this.paintcolorRGB[2]));
                                    using (Graphics canvas = Graphics.FromImage(aBitmap))
                                    {
                                        canvas.FillRectangle(newbrush, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x1 - x2), Math.Abs(y1 - y2));
                                    }
                                    this.drawundosave = true;
                                    newbrush.Dispose();


                                    //Load Image
                                    SaveUndoBMP();
                                    LoadDisplay(aBitmap);
                                    LoadedImage = aBitmap;
                                    UploadBitmap(LoadedImage, Pic2Mag.G_inputimage00);


                                }

                                //Zoom
                                {
                                    int x1;
                                    int y1;
                                    int x2;
                                    int y2;

                                    // Zoomed View Does Not Need Antialising
                                    int viewingwidth = viewer.Width - 1;
                                    int viewingheight = viewer.Height - 1;

                                    // Uses the same 84 by 42 region and 1.5 times scaling as the
                                    // mouse zoom, centred on the typed point.
                                    x1 = xCart + viewingwidth / 2 + (Pic2Mag.pixwin - viewingwidth) / 2 - 42;
                                    y1 = -yCart + viewingheight / 2 + (Pic2Mag.pixwin - viewingheight) / 2 - 22;

                                    x2 = x1 + 84;
                                    y2 = y1 + 42;

                                    int width = Math.Abs(x1 - x2);
                                    int height = Math.Abs(y1 - y2);

                                    Bitmap bitmap = new Bitmap(width, height);

                                    using (Graphics g = Graphics.FromImage(bitmap))
                                    {
                                        Rectangle destRect = new Rectangle(Math.Min(x1, x2), Math.Min(y1, y2), width, height);
                                        Rectangle srcRect = new Rectangle(0, 0, width, height);
                                        g.DrawImage(viewer.Image, srcRect, destRect, GraphicsUnit.Pixel);
                                    }

                                    Bitmap zoomview = new Bitmap(126, 63);

                                    using (Graphics g = Graphics.FromImage(zoomview))
                                    {
                                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                        g.SmoothingMode = SmoothingMode.HighQuality;
                                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                                        g.DrawImage(bitmap, 0, 0, 126, 63);
                                    }

                                    Image oldImage = PictureBoxZoom.Image;
                                    PictureBoxZoom.Image = zoomview;

                                    if (oldImage != null && !ReferenceEquals(oldImage, zoomview))
                                    {
                                        oldImage.Dispose();
                                    }

                                    bitmap.Dispose();



                                }


                            }
                        }
                    }

                }

                // Drawing mode ends after every Return, so a typed point places at most one shape.
                // The RefreshDisplay inside redraws from the input array, which already holds the
                // new shape.
                ResetDrawFlag();

                // Keeps the Return keystroke from reaching the text box.
                e.Handled = true;
                e.SuppressKeyPress = true;

            }

        }

        private void textBoxClear_Event(System.Object sender, MouseEventArgs e)
        {
            // Clicking clears the "X,Y" hint so a point can be typed; leaving the box puts the
            // hint back.
            textBoxXY.Text = "";
        }

        private void textBoxXY_loosefocus_event(System.Object sender, EventArgs e)
        {
            textBoxXY.Text = "X,Y";
        }

        /// <summary>
        /// Paint Routines and Events
        /// </summary> 
        private void DrawDisc_Event(System.Object sender, EventArgs e)
        {
            // Shows the plain input drawing, discarding any plot or preview on screen.
            RefreshDisplay();
            // A calculated field is discarded as soon as this button is pressed, before anything
            // is drawn. The input drawing is kept.
            if (Pic2Mag.FieldCalculated)
            {
                Pic2Mag.ClearAccumlatorButNotInput();
            }
            // Toggles the mode: pressing Disc while disc mode is on turns drawing off, and
            // pressing it while square mode is on switches to discs.
            if (drawdisctrigger == false)
            {
                this.drawdisctrigger = true;
                this.drawsquaretrigger = false;
            }
            else
            {
                this.drawdisctrigger = false;
                this.drawsquaretrigger = false;
            }

        } 

        private void DrawSquare_Event(System.Object sender, EventArgs e)
        {
            RefreshDisplay();
            if (Pic2Mag.FieldCalculated)
            {
                Pic2Mag.ClearAccumlatorButNotInput();
            }
            // Mirrors the disc toggle with the roles swapped.
            if (drawsquaretrigger == false)
            {
                this.drawdisctrigger = false;
                this.drawsquaretrigger = true;
            }
            else
            {
                this.drawdisctrigger = false;
                this.drawsquaretrigger = false;
            }

        } 

        private void DataClear_Event(System.Object sender, EventArgs e)
        {
            ResetDrawFlag();

            string message = "Clear Vector Data? ";
            string title = "Pic2Mag's Field Calculator";
            // The first question clears the field data and the display; answering No skips only
            // this part.
            if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Pic2Mag.ClearAccumlator();

                TempImage = new Bitmap(Properties.Resources.blank);
                LoadedImage = new Bitmap(Properties.Resources.blank);

                LoadDisplay(TempImage);

                // After clearing, the diagnostics show element [640, 640] of the cleared arrays.
                labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[640, 640, 0].ToString("0.####E+0");
                labelDiag_J.Text = "J:" + Pic2Mag.G_finishimage01[640, 640, 1].ToString("0.####E+0");
                labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[640, 640, 2].ToString("0.####E+0");
                labelDiag_Time.Text = "Calc Time:" + "0";

                labelXY.Text = "X:0 Y:0";

                textBoxXY.Text = "X,Y";

            }

            message = "Delete Pic2Mag Cache Files to Save Disk Space?  Note - Cache Files for Thicker Magnets can take Hours to Recreate. ";
            title = "Pic2Mag's Field Calculator";
            // The second question is asked whatever the first answer was. It deletes files named
            // Pic2Mag_Z*.dat and Pic2Mag_Z*.lck from the process's current directory, which need
            // not be the program's folder.
            if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                DirectoryInfo d = new DirectoryInfo(Directory.GetCurrentDirectory());

                foreach (var file in d.EnumerateFiles("Pic2Mag_Z*.dat"))
                {
                    file.Delete();
                }

                foreach (var file in d.EnumerateFiles("Pic2Mag_Z*.lck"))
                {
                    file.Delete();
                }

            }

            viewer.Refresh();
        }

        private void NotUsed_DrawNorth_Event(System.Object sender, EventArgs e)
        {
           SetDrawColor(255, 0, 0);
        }
      
        private void SetDrawColor(int r, int g, int b)
        {
            // Stores the colour used for drawing and shows it on the disc and square buttons.
            // Black, the background colour, gets white button text; every other colour gets black
            // text.
            if (r == 0 && g == 0 && b == 0)
            {
                this.paintcolorRGB[0] = r;
                this.paintcolorRGB[1] = g;
                this.paintcolorRGB[2] = b;
                this.DrawDisc.BackColor = Color.FromArgb(r, g, b);
                this.DrawSquare.BackColor = Color.FromArgb(r, g, b);
                this.DrawDisc.ForeColor = Color.FromArgb(255, 255, 255);
                this.DrawSquare.ForeColor = Color.FromArgb(255, 255, 255);
            }
            else
            {
                this.paintcolorRGB[0] = r;
                this.paintcolorRGB[1] = g;
                this.paintcolorRGB[2] = b;
                this.DrawDisc.BackColor = Color.FromArgb(r, g, b);
                this.DrawSquare.BackColor = Color.FromArgb(r, g, b);
                this.DrawDisc.ForeColor = Color.FromArgb(0, 0, 0);
                this.DrawSquare.ForeColor = Color.FromArgb(0, 0, 0);
            }
        }

        private void NotUsed_DrawSouth_Event(System.Object sender, EventArgs e)
        {
           SetDrawColor(0, 0, 255);
        }

        private void DrawUp_Event(System.Object sender, EventArgs e)
        {
            SetDrawColor(255, 255, 128);
        }

        private void DrawUpperLeft_Event(System.Object sender, EventArgs e)
        {
            SetDrawColor(255, 128, 255);
        }

        private void DrawUpperRight_Event(System.Object sender, EventArgs e)
        {
            SetDrawColor(255, 128, 0);
        }

        private void DrawLeft_Event(System.Object sender, EventArgs e)
        {
            SetDrawColor(0, 255, 0);
        }

        private void DrawRight_Event(System.Object sender, EventArgs e)
        {
            SetDrawColor(0, 255, 255);
        }

        private void DrawLowerLeft_Event(System.Object sender, EventArgs e)
        {
            SetDrawColor(128, 64, 0);
        }

        private void DrawLowerRight_Event(System.Object sender, EventArgs e)
        {
            SetDrawColor(128, 0, 255);
        }

        private void DrawDown_Event(System.Object sender, EventArgs e)
        {
            SetDrawColor(0, 128, 64);
        }

        private void DrawBackGround_Event(System.Object sender, EventArgs e)
        {
            SetDrawColor(0, 0, 0);
        }

        private void DrawUndo_Event(System.Object sender, EventArgs e)
        {
            // Restores the single snapshot taken by SaveUndoBMP into the input array. Pressing
            // again restores the same snapshot, and before any shape was drawn it restores the
            // blank from Main_Load.
            UploadBitmap(UndoImage, Pic2Mag.G_inputimage00);

            // Displays a copy because LoadDisplay disposes the bitmap it replaces on a later call.
            // Passing UndoImage itself would let the next display change dispose the snapshot.
            LoadDisplay(new Bitmap(UndoImage));
            // Returns the button to the white Main_Load gives it; SaveUndoBMP tints it with the
            // paint colour of the next committed shape.
            DrawUndo.BackColor = Color.FromArgb(255, 255, 255);
            ResetDrawFlag();
        }

        private void ResetDrawFlag()
        {

            // In drawing mode the display may carry a preview outline, so it is rebuilt from the
            // input array before both triggers are cleared. Outside drawing mode the display is
            // left as it is, plot included.
            if (drawdisctrigger == true)
            {
                RefreshDisplay();
                this.drawdisctrigger = false;
                this.drawsquaretrigger = false;

            }

            if (drawsquaretrigger == true)
            {
                RefreshDisplay();
                this.drawdisctrigger = false;
                this.drawsquaretrigger = false;
            }

            GC.Collect();
        }

        private void ViewerMouseHover_Event(System.Object sender, EventArgs e)
        {

        }

        private void ViewerMouseMove_Event(System.Object sender, MouseEventArgs e)
        {

            // The counter and the short sleep guard against re-entry. The preview is drawn only
            // when fewer than three calls are in progress, and the counter is lowered at the end.
            mousemovecalls++;
            Thread.Sleep(1);

            if (mousemovecalls < 3)
            {
                GC.Collect();

                if (drawsquaretrigger == true)
                {
                    // Each move rebuilds a bitmap from the input array, draws the shape at the
                    // pointer and displays it. The array is not changed, so the preview disappears
                    // on the next refresh and only a click commits it.
                    TempImage = RefreshDisplayBit();

                    int x1;
                    int y1;
                    int x2;
                    int y2;

                    int viewingwidth = viewer.Width - 1;
                    int viewingheight = viewer.Height - 1;

                    // Uses the same placement as ViewerMouseDown_Event, so the preview lands
                    // exactly where a click would draw.
                    x1 = e.X + (Pic2Mag.pixwin - viewingwidth) / 2 - trackDiscSize / 2;
                    y1 = e.Y + (Pic2Mag.pixwin - viewingheight) / 2 - trackDiscSize / 2;

                    x2 = x1 + trackDiscSize;
                    y2 = y1 + trackDiscSize;




                    // With black paint, a white one-pixel outline is drawn instead of a black
                    // fill, marking the area a click will paint black.
                    if (this.paintcolorRGB[0] == 0 && this.paintcolorRGB[1] == 0 && this.paintcolorRGB[2] == 0)
                    {
                        Pen newpen = new Pen(Color.FromArgb(255, 255, 255));
                        using (Graphics canvas = Graphics.FromImage(TempImage))
                        {
                            canvas.DrawRectangle(newpen, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x1 - x2), Math.Abs(y1 - y2));
                        }
                        newpen.Dispose();
                    }
                    else
                    {
                        SolidBrush newbrush = new SolidBrush(Color.FromArgb(this.paintcolorRGB[0], this.paintcolorRGB[1], this.paintcolorRGB[2]));
                        using (Graphics canvas = Graphics.FromImage(TempImage))
                        {
                            canvas.FillRectangle(newbrush, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x1 - x2), Math.Abs(y1 - y2));
                        }
                        newbrush.Dispose();
                    }


                    LoadDisplay(TempImage);
                }

                // The disc preview mirrors the square one, using DrawEllipse for the outline and
                // FillEllipse for the fill.
                if (drawdisctrigger == true)
                {
                    TempImage = RefreshDisplayBit();

                    int x1;
                    int y1;
                    int x2;
                    int y2;

                    int viewingwidth = viewer.Width - 1;
                    int viewingheight = viewer.Height - 1;

                    x1 = e.X + (Pic2Mag.pixwin - viewingwidth) / 2 - trackDiscSize / 2;
                    y1 = e.Y + (Pic2Mag.pixwin - viewingheight) / 2 - trackDiscSize / 2;

                    x2 = x1 + trackDiscSize;
                    y2 = y1 + trackDiscSize;

                    if (this.paintcolorRGB[0] == 0 && this.paintcolorRGB[1] == 0 && this.paintcolorRGB[2] == 0)
                    {
                        Pen newpen = new Pen(Color.FromArgb(255, 255, 255));
                        using (Graphics canvas = Graphics.FromImage(TempImage))
                        {
                            canvas.DrawEllipse(newpen, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x1 - x2), Math.Abs(y1 - y2));
                        }
                        newpen.Dispose();
                    }
                    else
                    {
                        SolidBrush newbrush = new SolidBrush(Color.FromArgb(this.paintcolorRGB[0], this.paintcolorRGB[1], this.paintcolorRGB[2]));
                        using (Graphics canvas = Graphics.FromImage(TempImage))
                        {
                            canvas.FillEllipse(newbrush, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x1 - x2), Math.Abs(y1 - y2));
                        }
                        newbrush.Dispose();
                    }

                    LoadDisplay(TempImage);
                }
            }


            mousemovecalls--;

        }

        private void textBoxXY_gainfocus_event(System.Object sender, EventArgs e)
        {

            // Entering the box in drawing mode removes the hover preview from the display but
            // keeps the mode, so a typed point can still place the shape.
            if (drawdisctrigger == true)
            {
                RefreshDisplay();

            }

            if (drawsquaretrigger == true)
            {
                RefreshDisplay();
            }


        }

        /// <summary>
        /// Conversion Utilities
        /// </summary> 
        private void WriteBitMap(Bitmap processedBitmap, byte[,,] rgb)
        {
            // Copies an [x, y, channel] array, with channel 0 red, 1 green and 2 blue, into the
            // bitmap. The whole locked buffer is read first, so row padding and, in 32-bit
            // bitmaps, the alpha byte keep their values; only the three colour bytes of each pixel
            // are replaced.
            BitmapData processedData = processedBitmap.LockBits(new Rectangle(0, 0, processedBitmap.Width, processedBitmap.Height), ImageLockMode.ReadWrite, processedBitmap.PixelFormat);

            // Gives 3 for 24-bit images and 4 for 32-bit ones; the inner loop steps by this many
            // bytes.
            int BytesPerPixel = System.Drawing.Image.GetPixelFormatSize(processedBitmap.PixelFormat) / 8;
            // Stride can exceed width times bytes per pixel because rows are padded, so each row
            // starts at y * Stride rather than y * width * bytes.
            byte[] processByteBuffer = new byte[processedData.Stride * processedBitmap.Height];

            IntPtr processedDataPtr = processedData.Scan0;
            Marshal.Copy(processedDataPtr, processByteBuffer, 0, processByteBuffer.Length);

            int HeightInPixels = processedData.Height;
            int WidthInBytes = processedData.Width * BytesPerPixel;

            int xOffset;
            int yOffset;

            for (int y = 0; y < HeightInPixels; y++)
            {
                yOffset = y * processedData.Stride;
                xOffset = 0;
                // GDI+ stores these formats as blue, green, red. For a pixel [x, y] = (255, 128,
                // 0), the bytes become 0, 128, 255.
                for (int x = 0; x < WidthInBytes; x = x + BytesPerPixel)
                {
                    // The array must be at least as wide and tall as the bitmap, since it is
                    // indexed by the bitmap's own width and height.
                    processByteBuffer[yOffset + x] = rgb[xOffset, y, 2];
                    processByteBuffer[yOffset + x + 1] = rgb[xOffset, y, 1];
                    processByteBuffer[yOffset + x + 2] = rgb[xOffset, y, 0];

                    xOffset++;
                }
            }

            // Copying the buffer back and unlocking is what makes the new pixels appear in the
            // bitmap.
            Marshal.Copy(processByteBuffer, 0, processedDataPtr, processByteBuffer.Length);
            processedBitmap.UnlockBits(processedData);

        }
        
        private void UploadBitmap(Bitmap processedBitmap, byte[,,] rgb)
        {
            // Does the reverse of WriteBitMap: it reads the locked buffer and stores each pixel's
            // red, green and blue in channels 0, 1 and 2. Alpha is ignored, and since nothing is
            // copied back the bitmap is unchanged.
            BitmapData processedData = processedBitmap.LockBits(new Rectangle(0, 0, processedBitmap.Width, processedBitmap.Height), ImageLockMode.ReadWrite, processedBitmap.PixelFormat);

            int BytesPerPixel = System.Drawing.Image.GetPixelFormatSize(processedBitmap.PixelFormat) / 8;
            byte[] processByteBuffer = new byte[processedData.Stride * processedBitmap.Height];
            Marshal.Copy(processedData.Scan0, processByteBuffer, 0, processByteBuffer.Length);

            int HeightInPixels = processedData.Height;
            int WidthInBytes = processedData.Width * BytesPerPixel;

            int xOffset;
            int yOffset;

            byte Blue;
            byte Green;
            byte Red;

            for (int y = 0; y < HeightInPixels; y++)
            {
                yOffset = y * processedData.Stride;
                xOffset = 0;
                // x counts bytes and xOffset counts pixels. With 4 bytes per pixel, x runs 0, 4, 8
                // while xOffset runs 0, 1, 2.
                for (int x = 0; x < WidthInBytes; x = x + BytesPerPixel)
                {
                    Blue = processByteBuffer[yOffset + x];
                    Green = processByteBuffer[yOffset + x + 1];
                    Red = processByteBuffer[yOffset + x + 2];

                    rgb[xOffset, y, 0] = Red;
                    rgb[xOffset, y, 1] = Green;
                    rgb[xOffset, y, 2] = Blue;

                    xOffset++;
                }
            }

            processedBitmap.UnlockBits(processedData);

        }

        /// <summary>
        /// Update Viewer
        /// </summary>        
        private void LoadDisplay(Bitmap newdisplay)
        {
            // Afterwards the viewer and LoadedImage share the new bitmap. Both old bitmaps are
            // disposed unless they are the new one, which lets callers pass LoadedImage itself
            // after writing into it. Any other field still pointing at a replaced bitmap, such as
            // TempImage, refers to a disposed object.
            Image oldPic = viewer.Image;
            Image oldLoad = LoadedImage;

            viewer.Image = newdisplay;
            LoadedImage = newdisplay;

            if (oldPic != null && !ReferenceEquals(oldPic, newdisplay))
            {
                oldPic.Dispose();
            }

            if (oldLoad != null && !ReferenceEquals(oldLoad, newdisplay))
            {
                oldLoad.Dispose();
            }
        }

        private void RefreshDisplay()
        {
           
            // Shows the input array as it stands, through a new blank bitmap filled by
            // WriteBitMap. Callers use it to wipe previews and plots.
            Bitmap Temp = new Bitmap(Properties.Resources.blank);
            WriteBitMap(Temp, Pic2Mag.G_inputimage00);
            LoadDisplay(Temp);

        }

        private Bitmap RefreshDisplayBit()
        {

            // Builds the same bitmap without displaying it; the caller owns the result.
            Bitmap Temp = new Bitmap(Properties.Resources.blank);
            WriteBitMap(Temp, Pic2Mag.G_inputimage00);
            return Temp;

        }

        private void SaveUndoBMP()
        {
            
            // Takes a snapshot of the input array. Callers take it before uploading the new shape,
            // so undo removes exactly one shape; the previous snapshot is disposed.
            Image oldUndo = UndoImage;
            UndoImage = RefreshDisplayBit();

            if (oldUndo != null && !ReferenceEquals(oldUndo, UndoImage))
            {
                oldUndo.Dispose();
            }

            // The undo button takes the colour of the shape just drawn.
            this.DrawUndo.BackColor = Color.FromArgb(this.paintcolorRGB[0], this.paintcolorRGB[1], this.paintcolorRGB[2]);
            this.drawundosave = false;
        }
        /// <summary>
        /// Draw Magnetic Moment Controls
        /// </summary> 
        private void DrawNorth_Event(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Left and right buttons select two different paint colours, and other buttons change
            // nothing. This runs on MouseDown, which also reports the right button.
            if (e.Button == MouseButtons.Left)
            {
                SetDrawColor(255, 0, 0);
            }
            if (e.Button == MouseButtons.Right)
            {
                SetDrawColor(255, 0, 128);
            }
        }

        private void DrawSouth_DownEvent(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same left/right scheme as DrawNorth_Event, with the South colours.
            if (e.Button == MouseButtons.Left)
            {
                SetDrawColor(0, 0, 255);
            }
            if (e.Button == MouseButtons.Right)
            {
                SetDrawColor(128, 0, 128);
            }
        }

        private void GenerateStandardVector_Event(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The left button plots vectors with StandardVectors at the grid size. The right
            // button calls StandardVectorsStream with the grid size and trackDiscSize / 2 - 1 (5
            // for the default 12). Both write G_magimage01 into LoadedImage in place, and nothing
            // happens without a calculated field.
            if (e.Button == MouseButtons.Left)
            {
                ResetDrawFlag();

                if (Pic2Mag.FieldCalculated)
                {
                    using (new WaitCursor())
                    {
                        Pic2Mag.StandardVectors(trackGridSize);

                        TempImage = LoadedImage;
                        WriteBitMap(TempImage, Pic2Mag.G_magimage01);
                        LoadDisplay(TempImage);
                    }


                }
            }
            if (e.Button == MouseButtons.Right)
            {
                ResetDrawFlag();

                if (Pic2Mag.FieldCalculated)
                {
                    using (new WaitCursor())
                    {
                        Pic2Mag.StandardVectorsStream(trackGridSize, trackDiscSize / 2 - 1);

                        TempImage = LoadedImage;
                        WriteBitMap(TempImage, Pic2Mag.G_magimage01);
                        LoadDisplay(TempImage);
                    }


                }
            }

        }

        private void CreateFile_Event(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The left button starts a blank drawing with cleared field data.
            if (e.Button == MouseButtons.Left)
            {
                ResetDrawFlag();

                Pic2Mag.ClearAccumlator();

                // The old bitmaps are held in locals so they can be disposed after the fields
                // point to new ones.
                Bitmap oldTemp = TempImage;
                Bitmap oldLoad = LoadedImage;
                TempImage = new Bitmap(Properties.Resources.blank);
                LoadedImage = new Bitmap(Properties.Resources.blank);
                
                if(oldTemp != null)
                { 
                    oldTemp.Dispose();
                }

                if (oldLoad != null)
                {
                    oldLoad.Dispose();
                }

                // LoadDisplay replaces LoadedImage with TempImage and disposes the second blank
                // created above, so both fields end up referring to the displayed bitmap.
                LoadDisplay(TempImage);

                labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[640, 640, 0].ToString("0.####E+0");
                labelDiag_J.Text = "J:" + Pic2Mag.G_finishimage01[640, 640, 1].ToString("0.####E+0");
                labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[640, 640, 2].ToString("0.####E+0");
                labelDiag_Time.Text = "Calc Time:" + "0";

                labelXY.Text = "X:0 Y:0";

                textBoxXY.Text = "X,Y";

            }

            // The right button cycles through built-in images instead of starting blank.
            if (e.Button == MouseButtons.Right)
            {
                ResetDrawFlag();

                Pic2Mag.ClearAccumlator();

                Bitmap oldTemp = TempImage;
                Bitmap oldLoad = LoadedImage;

                // The counter runs 1 to 15 and wraps, so after 15 the next right click gives 1.
                // Cases 1 to 14 load test images, and 15 loads the title screen.
                testimagenumber = testimagenumber + 1;
                if (testimagenumber > 15)
                {
                    testimagenumber = 1;
                }

                switch (testimagenumber)
                {
                    case 1:
                        TempImage = new Bitmap(Properties.Resources.test_01);
                        LoadedImage = new Bitmap(Properties.Resources.test_01);
                        break;
                    case 2:
                        TempImage = new Bitmap(Properties.Resources.test_02);
                        LoadedImage = new Bitmap(Properties.Resources.test_02);
                        break;
                    case 3:
                        TempImage = new Bitmap(Properties.Resources.test_03);
                        LoadedImage = new Bitmap(Properties.Resources.test_03);
                        break;
                    case 4:
                        TempImage = new Bitmap(Properties.Resources.test_04);
                        LoadedImage = new Bitmap(Properties.Resources.test_04);
                        break;
                    case 5:
                        TempImage = new Bitmap(Properties.Resources.test_05);
                        LoadedImage = new Bitmap(Properties.Resources.test_05);
                        break;
                    case 6:
                        TempImage = new Bitmap(Properties.Resources.test_06);
                        LoadedImage = new Bitmap(Properties.Resources.test_06);
                        break;
                    case 7:
                        TempImage = new Bitmap(Properties.Resources.test_07);
                        LoadedImage = new Bitmap(Properties.Resources.test_07);
                        break;
                    case 8:
                        TempImage = new Bitmap(Properties.Resources.test_08);
                        LoadedImage = new Bitmap(Properties.Resources.test_08);
                        break;
                    case 9:
                        TempImage = new Bitmap(Properties.Resources.test_09);
                        LoadedImage = new Bitmap(Properties.Resources.test_09);
                        break;
                    case 10:
                        TempImage = new Bitmap(Properties.Resources.test_10);
                        LoadedImage = new Bitmap(Properties.Resources.test_10);
                        break;
                    case 11:
                        TempImage = new Bitmap(Properties.Resources.test_11);
                        LoadedImage = new Bitmap(Properties.Resources.test_11);
                        break;
                    case 12:
                        TempImage = new Bitmap(Properties.Resources.test_12);
                        LoadedImage = new Bitmap(Properties.Resources.test_12);
                        break;
                    case 13:
                        TempImage = new Bitmap(Properties.Resources.test_13);
                        LoadedImage = new Bitmap(Properties.Resources.test_13);
                        break;
                    case 14:
                        TempImage = new Bitmap(Properties.Resources.test_14);
                        LoadedImage = new Bitmap(Properties.Resources.test_14);
                        break;                    
                    case 15:
                        TempImage = new Bitmap(Properties.Resources.pic2magtitlescreen07);
                        LoadedImage = new Bitmap(Properties.Resources.pic2magtitlescreen07);
                        break;
                }

                if (oldTemp != null)
                {
                    oldTemp.Dispose();
                }

                if (oldLoad != null)
                {
                    oldLoad.Dispose();
                }

                // Uses the same pipeline as OpenFile but without its format and size checks, so
                // each resource must already fit the input array.
                using (new WaitCursor())
                {
                    // Erase Accumulator
                    Pic2Mag.ClearAccumlator();

                    // Convert Bitmap to byte array
                    UploadBitmap(LoadedImage, Pic2Mag.G_inputimage00);

                    // Clean Input Bitmap Data
                    Pic2Mag.CleanImage();

                    WriteBitMap(LoadedImage, Pic2Mag.G_inputimage00);
                    // LoadedImage itself is passed, so LoadDisplay keeps it and disposes only the
                    // previous viewer bitmap. TempImage stays a separate copy of the same
                    // resource.
                    LoadDisplay(LoadedImage);
                }

                labelDiag_I.Text = "I:" + Pic2Mag.G_finishimage01[640, 640, 0].ToString("0.####E+0");
                labelDiag_J.Text = "J:" + Pic2Mag.G_finishimage01[640, 640, 1].ToString("0.####E+0");
                labelDiag_K.Text = "K:" + Pic2Mag.G_finishimage01[640, 640, 2].ToString("0.####E+0");
                labelDiag_Time.Text = "Calc Time:" + "0";

                labelXY.Text = "X:0 Y:0";

                textBoxXY.Text = "X,Y";


            }

        }
    }
}
