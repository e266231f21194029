/*
 * Sums vector fields from a colored image. Each input pixel whose RGB exactly matches a row of
 * G_colorarray acts as a source, with its kind, sign and angle taken from that row, and each
 * source adds offset/|offset|^3 terms into G_finishimage01. Process04, Process08 and Process12
 * split the matching pixels into row bands and mirror each band into a private copy. They run
 * engine00 on one thread per band, then add the partial sums and set FieldCalculated. engine00
 * gets its kernels from the three cube_createunitgriddat routines, which cache them in .dat files
 * guarded by .lck files. ContourImage, the two vector methods and ComboPlot then render the summed
 * field.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace FieldCalc01
{
	//static class
	
	internal static class Pic2Mag
	{ 
	    
	    //booleans
	    public static bool FieldCalculated = false;
	    /// <summary>
	    /// Together with FieldCalculated above, these flags record which stages have run.
	    /// Process04, Process08 and Process12 do nothing while FieldCalculated is true.
	    /// ContourImage sets IsopotentialsCalculated, and both ClearAccumlator variants reset all
	    /// five flags to false. A new image therefore needs one of the clear methods before it can
	    /// be processed.
	    /// </summary>
	    public static bool IsopotentialsCalculated = false;
	    /// <summary>
	    /// Set by both StandardVectors and StandardVectorsStream after they have drawn into
	    /// G_magimage01. ComboPlot merges only when this flag and IsopotentialsCalculated are both
	    /// true.
	    /// </summary>
	    public static bool StandardVectorsCalculated = false;
	    /// <summary>
	    /// When true, ContourImage reuses G_scalarfield together with cmin and cmax instead of
	    /// rebuilding them from G_finishimage01. Contour calls with different arguments therefore
	    /// skip the magnitude pass.
	    /// </summary>
	    public static bool ScalarFieldCalculated = false;
	    /// <summary>
	    /// Set to true by ComboPlot once it has filled both combo buffers, and reset to false by
	    /// both clear methods.
	    /// </summary>
	    public static bool ComboPlotCalculated = false;
	    
	    //Calculation parameters
	    public static readonly int pixwin = 1280;
	    
	    /// <summary>
	    /// Used to mirror the input when it is split among threads. Pixel (r, c) is copied to
	    /// (1279-r, 1279-c), so row 0 lands on row 1279 and row 1279 lands on row 0.
	    /// </summary>
	    private static readonly int pixwinminus = 1279; //pixwin-1;
	    /// <summary>
	    /// engine00 reads kernel cell 2561 - tileCentre - outputIndex. The tile centre and the
	    /// output index both lie in 0..1279, so that index stays within 3..2561, inside the kernel
	    /// grid.
	    /// </summary>
	    private static readonly int frameshiftx = 2561; //pixwin*2 +1;
	    private static readonly int frameshifty = 2561; //pixwin*2 +1;
	    /// <summary>
	    /// Side length of every kernel grid. One grid holds 2564*2564*3 floats, about 79 MB, and
	    /// each cache file stores one such grid. Each engine thread owns a separate grid of this
	    /// size.
	    /// </summary>
	    private static readonly int masterframe = 2564; //pixwin*3 +4;
	    /// <summary>
	    /// Centre offset of the kernel grid. Kernel cell (ixf, jxf) sits at in-plane distance
	    /// (ixf-1282+kxg, jxf-1282+kyg) from the unit source.
	    /// </summary>
	    private static readonly float halfmasterframe = 1282;
	    
	    /// <summary>
	    /// Counts one-second waits on a lock file, not milliseconds. Once the count is passed, the
	    /// waiting routine deletes both the lock and the matching cache file. That forces the
	    /// kernel to be rebuilt.
	    /// </summary>
	    private static readonly int lockfiletimeout = 70000; //approx 20 hours for maximum calculation time
	    
	    /// <summary>
	    /// Number of extra source layers. Each kernel routine loops over G_Thickness+1 layers at
	    /// depths G_zelta+0, G_zelta+1 and so on, so 0 gives a single layer. The value also forms
	    /// part of every cache file name.
	    /// </summary>
	    public static int G_Thickness = 0;
	    
	    /// <summary>
	    /// Depth of the source plane below the image plane. It goes into the cache file names, so
	    /// each depth has its own cache files.
	    /// </summary>
	    public static float G_zelta = 3;
	    
	    /// <summary>
	    /// Range of G_scalarfield. ContourImage recomputes these two only while
	    /// ScalarFieldCalculated is false, and it uses them to space the contour levels.
	    /// </summary>
	    static float cmax = float.MinValue;
	    static float cmin = float.MaxValue;
	    
        // 372 defined colors
        static readonly short[,] G_colorarray =new short[,]{

                            {0,0,255,1,1,0,0},
                            {255,0,0,-1,1,0,0},
                            {0,255,0,1,2,270,0},
                            {0,255,255,-1,2,270,0},
                            {255,255,128,1,2,0,0},
                            {0,128,64,-1,2,0,0},
                            {255,128,255,1,2,315,0},
                            {128,0,255,-1,2,315,0},
                            {255,128,0,1,2,45,0},
                            {128,64,0,-1,2,45,0},
                            {255,0,128,1,3,0,0},
                            {128,0,128,-1,3,0,0},
                            {1,100,1,1,2,0,0},
                            {181,100,1,-1,2,0,0},
                            {2,100,1,1,2,1,0},
                            {182,100,1,-1,2,1,0},
                            {3,100,1,1,2,2,0},
                            {183,100,1,-1,2,2,0},
                            {4,100,1,1,2,3,0},
                            {184,100,1,-1,2,3,0},
                            {5,100,1,1,2,4,0},
                            {185,100,1,-1,2,4,0},
                            {6,100,1,1,2,5,0},
                            {186,100,1,-1,2,5,0},
                            {7,100,1,1,2,6,0},
                            {187,100,1,-1,2,6,0},
                            {8,100,1,1,2,7,0},
                            {188,100,1,-1,2,7,0},
                            {9,100,1,1,2,8,0},
                            {189,100,1,-1,2,8,0},
                            {10,100,1,1,2,9,0},
                            {190,100,1,-1,2,9,0},
                            {11,100,1,1,2,10,0},
                            {191,100,1,-1,2,10,0},
                            {12,100,1,1,2,11,0},
                            {192,100,1,-1,2,11,0},
                            {13,100,1,1,2,12,0},
                            {193,100,1,-1,2,12,0},
                            {14,100,1,1,2,13,0},
                            {194,100,1,-1,2,13,0},
                            {15,100,1,1,2,14,0},
                            {195,100,1,-1,2,14,0},
                            {16,100,1,1,2,15,0},
                            {196,100,1,-1,2,15,0},
                            {17,100,1,1,2,16,0},
                            {197,100,1,-1,2,16,0},
                            {18,100,1,1,2,17,0},
                            {198,100,1,-1,2,17,0},
                            {19,100,1,1,2,18,0},
                            {199,100,1,-1,2,18,0},
                            {20,100,1,1,2,19,0},
                            {200,100,1,-1,2,19,0},
                            {21,100,1,1,2,20,0},
                            {201,100,1,-1,2,20,0},
                            {22,100,1,1,2,21,0},
                            {202,100,1,-1,2,21,0},
                            {23,100,1,1,2,22,0},
                            {203,100,1,-1,2,22,0},
                            {24,100,1,1,2,23,0},
                            {204,100,1,-1,2,23,0},
                            {25,100,1,1,2,24,0},
                            {205,100,1,-1,2,24,0},
                            {26,100,1,1,2,25,0},
                            {206,100,1,-1,2,25,0},
                            {27,100,1,1,2,26,0},
                            {207,100,1,-1,2,26,0},
                            {28,100,1,1,2,27,0},
                            {208,100,1,-1,2,27,0},
                            {29,100,1,1,2,28,0},
                            {209,100,1,-1,2,28,0},
                            {30,100,1,1,2,29,0},
                            {210,100,1,-1,2,29,0},
                            {31,100,1,1,2,30,0},
                            {211,100,1,-1,2,30,0},
                            {32,100,1,1,2,31,0},
                            {212,100,1,-1,2,31,0},
                            {33,100,1,1,2,32,0},
                            {213,100,1,-1,2,32,0},
                            {34,100,1,1,2,33,0},
                            {214,100,1,-1,2,33,0},
                            {35,100,1,1,2,34,0},
                            {215,100,1,-1,2,34,0},
                            {36,100,1,1,2,35,0},
                            {216,100,1,-1,2,35,0},
                            {37,100,1,1,2,36,0},
                            {217,100,1,-1,2,36,0},
                            {38,100,1,1,2,37,0},
                            {218,100,1,-1,2,37,0},
                            {39,100,1,1,2,38,0},
                            {219,100,1,-1,2,38,0},
                            {40,100,1,1,2,39,0},
                            {220,100,1,-1,2,39,0},
                            {41,100,1,1,2,40,0},
                            {221,100,1,-1,2,40,0},
                            {42,100,1,1,2,41,0},
                            {222,100,1,-1,2,41,0},
                            {43,100,1,1,2,42,0},
                            {223,100,1,-1,2,42,0},
                            {44,100,1,1,2,43,0},
                            {224,100,1,-1,2,43,0},
                            {45,100,1,1,2,44,0},
                            {225,100,1,-1,2,44,0},
                            {46,100,1,1,2,45,0},
                            {226,100,1,-1,2,45,0},
                            {47,100,1,1,2,46,0},
                            {227,100,1,-1,2,46,0},
                            {48,100,1,1,2,47,0},
                            {228,100,1,-1,2,47,0},
                            {49,100,1,1,2,48,0},
                            {229,100,1,-1,2,48,0},
                            {50,100,1,1,2,49,0},
                            {230,100,1,-1,2,49,0},
                            {51,100,1,1,2,50,0},
                            {231,100,1,-1,2,50,0},
                            {52,100,1,1,2,51,0},
                            {232,100,1,-1,2,51,0},
                            {53,100,1,1,2,52,0},
                            {233,100,1,-1,2,52,0},
                            {54,100,1,1,2,53,0},
                            {234,100,1,-1,2,53,0},
                            {55,100,1,1,2,54,0},
                            {235,100,1,-1,2,54,0},
                            {56,100,1,1,2,55,0},
                            {236,100,1,-1,2,55,0},
                            {57,100,1,1,2,56,0},
                            {237,100,1,-1,2,56,0},
                            {58,100,1,1,2,57,0},
                            {238,100,1,-1,2,57,0},
                            {59,100,1,1,2,58,0},
                            {239,100,1,-1,2,58,0},
                            {60,100,1,1,2,59,0},
                            {240,100,1,-1,2,59,0},
                            {61,100,1,1,2,60,0},
                            {241,100,1,-1,2,60,0},
                            {62,100,1,1,2,61,0},
                            {242,100,1,-1,2,61,0},
                            {63,100,1,1,2,62,0},
                            {243,100,1,-1,2,62,0},
                            {64,100,1,1,2,63,0},
                            {244,100,1,-1,2,63,0},
                            {65,100,1,1,2,64,0},
                            {245,100,1,-1,2,64,0},
                            {66,100,1,1,2,65,0},
                            {246,100,1,-1,2,65,0},
                            {67,100,1,1,2,66,0},
                            {247,100,1,-1,2,66,0},
                            {68,100,1,1,2,67,0},
                            {248,100,1,-1,2,67,0},
                            {69,100,1,1,2,68,0},
                            {249,100,1,-1,2,68,0},
                            {70,100,1,1,2,69,0},
                            {250,100,1,-1,2,69,0},
                            {71,100,1,1,2,70,0},
                            {251,100,1,-1,2,70,0},
                            {72,100,1,1,2,71,0},
                            {252,100,1,-1,2,71,0},
                            {73,100,1,1,2,72,0},
                            {253,100,1,-1,2,72,0},
                            {74,100,1,1,2,73,0},
                            {254,100,1,-1,2,73,0},
                            {75,100,1,1,2,74,0},
                            {255,100,1,-1,2,74,0},
                            {76,100,1,1,2,75,0},
                            {255,100,1,-1,2,75,0},
                            {77,100,1,1,2,76,0},
                            {255,100,2,-1,2,76,0},
                            {78,100,1,1,2,77,0},
                            {255,100,3,-1,2,77,0},
                            {79,100,1,1,2,78,0},
                            {255,100,4,-1,2,78,0},
                            {80,100,1,1,2,79,0},
                            {255,100,5,-1,2,79,0},
                            {81,100,1,1,2,80,0},
                            {255,100,6,-1,2,80,0},
                            {82,100,1,1,2,81,0},
                            {255,100,7,-1,2,81,0},
                            {83,100,1,1,2,82,0},
                            {255,100,8,-1,2,82,0},
                            {84,100,1,1,2,83,0},
                            {255,100,9,-1,2,83,0},
                            {85,100,1,1,2,84,0},
                            {255,100,10,-1,2,84,0},
                            {86,100,1,1,2,85,0},
                            {255,100,11,-1,2,85,0},
                            {87,100,1,1,2,86,0},
                            {255,100,12,-1,2,86,0},
                            {88,100,1,1,2,87,0},
                            {255,100,13,-1,2,87,0},
                            {89,100,1,1,2,88,0},
                            {255,100,14,-1,2,88,0},
                            {90,100,1,1,2,89,0},
                            {255,100,15,-1,2,89,0},
                            {91,100,1,1,2,90,0},
                            {255,100,16,-1,2,90,0},
                            {92,100,1,1,2,91,0},
                            {255,100,17,-1,2,91,0},
                            {93,100,1,1,2,92,0},
                            {255,100,18,-1,2,92,0},
                            {94,100,1,1,2,93,0},
                            {255,100,19,-1,2,93,0},
                            {95,100,1,1,2,94,0},
                            {255,100,20,-1,2,94,0},
                            {96,100,1,1,2,95,0},
                            {255,100,21,-1,2,95,0},
                            {97,100,1,1,2,96,0},
                            {255,100,22,-1,2,96,0},
                            {98,100,1,1,2,97,0},
                            {255,100,23,-1,2,97,0},
                            {99,100,1,1,2,98,0},
                            {255,100,24,-1,2,98,0},
                            {100,100,1,1,2,99,0},
                            {255,100,25,-1,2,99,0},
                            {101,100,1,1,2,100,0},
                            {255,100,26,-1,2,100,0},
                            {102,100,1,1,2,101,0},
                            {255,100,27,-1,2,101,0},
                            {103,100,1,1,2,102,0},
                            {255,100,28,-1,2,102,0},
                            {104,100,1,1,2,103,0},
                            {255,100,29,-1,2,103,0},
                            {105,100,1,1,2,104,0},
                            {255,100,30,-1,2,104,0},
                            {106,100,1,1,2,105,0},
                            {255,100,31,-1,2,105,0},
                            {107,100,1,1,2,106,0},
                            {255,100,32,-1,2,106,0},
                            {108,100,1,1,2,107,0},
                            {255,100,33,-1,2,107,0},
                            {109,100,1,1,2,108,0},
                            {255,100,34,-1,2,108,0},
                            {110,100,1,1,2,109,0},
                            {255,100,35,-1,2,109,0},
                            {111,100,1,1,2,110,0},
                            {255,100,36,-1,2,110,0},
                            {112,100,1,1,2,111,0},
                            {255,100,37,-1,2,111,0},
                            {113,100,1,1,2,112,0},
                            {255,100,38,-1,2,112,0},
                            {114,100,1,1,2,113,0},
                            {255,100,39,-1,2,113,0},
                            {115,100,1,1,2,114,0},
                            {255,100,40,-1,2,114,0},
                            {116,100,1,1,2,115,0},
                            {255,100,41,-1,2,115,0},
                            {117,100,1,1,2,116,0},
                            {255,100,42,-1,2,116,0},
                            {118,100,1,1,2,117,0},
                            {255,100,43,-1,2,117,0},
                            {119,100,1,1,2,118,0},
                            {255,100,44,-1,2,118,0},
                            {120,100,1,1,2,119,0},
                            {255,100,45,-1,2,119,0},
                            {121,100,1,1,2,120,0},
                            {255,100,46,-1,2,120,0},
                            {122,100,1,1,2,121,0},
                            {255,100,47,-1,2,121,0},
                            {123,100,1,1,2,122,0},
                            {255,100,48,-1,2,122,0},
                            {124,100,1,1,2,123,0},
                            {255,100,49,-1,2,123,0},
                            {125,100,1,1,2,124,0},
                            {255,100,50,-1,2,124,0},
                            {126,100,1,1,2,125,0},
                            {255,100,51,-1,2,125,0},
                            {127,100,1,1,2,126,0},
                            {255,100,52,-1,2,126,0},
                            {128,100,1,1,2,127,0},
                            {255,100,53,-1,2,127,0},
                            {129,100,1,1,2,128,0},
                            {255,100,54,-1,2,128,0},
                            {130,100,1,1,2,129,0},
                            {255,100,55,-1,2,129,0},
                            {131,100,1,1,2,130,0},
                            {255,100,56,-1,2,130,0},
                            {132,100,1,1,2,131,0},
                            {255,100,57,-1,2,131,0},
                            {133,100,1,1,2,132,0},
                            {255,100,58,-1,2,132,0},
                            {134,100,1,1,2,133,0},
                            {255,100,59,-1,2,133,0},
                            {135,100,1,1,2,134,0},
                            {255,100,60,-1,2,134,0},
                            {136,100,1,1,2,135,0},
                            {255,100,61,-1,2,135,0},
                            {137,100,1,1,2,136,0},
                            {255,100,62,-1,2,136,0},
                            {138,100,1,1,2,137,0},
                            {255,100,63,-1,2,137,0},
                            {139,100,1,1,2,138,0},
                            {255,100,64,-1,2,138,0},
                            {140,100,1,1,2,139,0},
                            {255,100,65,-1,2,139,0},
                            {141,100,1,1,2,140,0},
                            {255,100,66,-1,2,140,0},
                            {142,100,1,1,2,141,0},
                            {255,100,67,-1,2,141,0},
                            {143,100,1,1,2,142,0},
                            {255,100,68,-1,2,142,0},
                            {144,100,1,1,2,143,0},
                            {255,100,69,-1,2,143,0},
                            {145,100,1,1,2,144,0},
                            {255,100,70,-1,2,144,0},
                            {146,100,1,1,2,145,0},
                            {255,100,71,-1,2,145,0},
                            {147,100,1,1,2,146,0},
                            {255,100,72,-1,2,146,0},
                            {148,100,1,1,2,147,0},
                            {255,100,73,-1,2,147,0},
                            {149,100,1,1,2,148,0},
                            {255,100,74,-1,2,148,0},
                            {150,100,1,1,2,149,0},
                            {255,100,75,-1,2,149,0},
                            {151,100,1,1,2,150,0},
                            {255,100,76,-1,2,150,0},
                            {152,100,1,1,2,151,0},
                            {255,100,77,-1,2,151,0},
                            {153,100,1,1,2,152,0},
                            {255,100,78,-1,2,152,0},
                            {154,100,1,1,2,153,0},
                            {255,100,79,-1,2,153,0},
                            {155,100,1,1,2,154,0},
                            {255,100,80,-1,2,154,0},
                            {156,100,1,1,2,155,0},
                            {255,100,81,-1,2,155,0},
                            {157,100,1,1,2,156,0},
                            {255,100,82,-1,2,156,0},
                            {158,100,1,1,2,157,0},
                            {255,100,83,-1,2,157,0},
                            {159,100,1,1,2,158,0},
                            {255,100,84,-1,2,158,0},
                            {160,100,1,1,2,159,0},
                            {255,100,85,-1,2,159,0},
                            {161,100,1,1,2,160,0},
                            {255,100,86,-1,2,160,0},
                            {162,100,1,1,2,161,0},
                            {255,100,87,-1,2,161,0},
                            {163,100,1,1,2,162,0},
                            {255,100,88,-1,2,162,0},
                            {164,100,1,1,2,163,0},
                            {255,100,89,-1,2,163,0},
                            {165,100,1,1,2,164,0},
                            {255,100,90,-1,2,164,0},
                            {166,100,1,1,2,165,0},
                            {255,100,91,-1,2,165,0},
                            {167,100,1,1,2,166,0},
                            {255,100,92,-1,2,166,0},
                            {168,100,1,1,2,167,0},
                            {255,100,93,-1,2,167,0},
                            {169,100,1,1,2,168,0},
                            {255,100,94,-1,2,168,0},
                            {170,100,1,1,2,169,0},
                            {255,100,95,-1,2,169,0},
                            {171,100,1,1,2,170,0},
                            {255,100,96,-1,2,170,0},
                            {172,100,1,1,2,171,0},
                            {255,100,97,-1,2,171,0},
                            {173,100,1,1,2,172,0},
                            {255,100,98,-1,2,172,0},
                            {174,100,1,1,2,173,0},
                            {255,100,99,-1,2,173,0},
                            {175,100,1,1,2,174,0},
                            {255,100,100,-1,2,174,0},
                            {176,100,1,1,2,175,0},
                            {255,100,101,-1,2,175,0},
                            {177,100,1,1,2,176,0},
                            {255,100,102,-1,2,176,0},
                            {178,100,1,1,2,177,0},
                            {255,100,103,-1,2,177,0},
                            {179,100,1,1,2,178,0},
                            {255,100,104,-1,2,178,0},
                            {180,100,1,1,2,179,0},
                            {255,100,105,-1,2,179,0}
			};
		
		/// <summary>
		/// The source image, indexed [row, column, RGB]. The Process methods read it without
		/// changing it. The renderers copy its table-colored pixels back on top of their drawings,
		/// CleanImage rewrites it in place, and ClearAccumlator zeroes it.
		/// </summary>
		public static byte[,,] G_inputimage00=new byte[pixwin,pixwin,3];
		/// <summary>
		/// The summed field, with components in channels 0, 1 and 2. The vector plots use channels
		/// 0 and 1, while the contour magnitude uses all three. During a Process call this array
		/// also serves as the first thread's partial sum before the others are added to it.
		/// </summary>
		public static float[,,] G_finishimage01=new float[pixwin,pixwin,3];
		/// <summary>
		/// Vector drawing target for StandardVectors and StandardVectorsStream: blue and red
		/// strokes on black, with the input colors pasted back on top.
		/// </summary>
		public static byte[,,] G_magimage01=new byte[pixwin,pixwin,3];
		/// <summary>
		/// Contour drawing target for ContourImage. Black means unmarked, and this matters because
		/// marking skips any pixel that is already nonblack.
		/// </summary>
		public static byte[,,] G_contourimage01=new byte[pixwin,pixwin,3];
		/// <summary>
		/// First merge buffer: contour pixels, with vector pixels filling wherever the contour
		/// image is black.
		/// </summary>
		public static byte[,,] G_comboplot01=new byte[pixwin,pixwin,3];
		/// <summary>
		/// Second merge buffer: the same as the first, except that pixels left black become white.
		/// </summary>
		public static byte[,,] G_comboplot02=new byte[pixwin,pixwin,3];
		
		/// <summary>
		/// Holds sqrt(|field|) for each pixel; ContourImage fills it and the clear methods zero it.
		/// </summary>
		static float[,] G_scalarfield=new float[pixwin,pixwin];
		
		
	    
	    //Begin createUnitGridDat routines //
	    static void cube_createunitgriddat_northsouth01(
	        float[,,] unitgrid01,
	        int cube)
	    {
	        // Builds the kernel for kind 1, for a square of (2*cube+1)^2 unit sources. Each source
	        // is a pair stacked in depth, a positive point 0.2 below G_zelta and a negative point
	        // 0.2 above it, repeated for each layer. The routine first tries the cached file and
	        // writes the file after computing. The lock file stops threads that need the same
	        // kernel from computing or writing it at once.
	        int ixf,jxf,iif,kxg,kyg;
	        int lockfiletimer = 0;
	        int intRec=0;
            float gridfx, gridfy, rx2y2;
	        float posZ0,negZ0;
	        float posr,negr,posx,posy,posz,negx,negy,negz;
	        // Example: with G_zelta 3, G_Thickness 0 and cube 7, the name is
	        // Pic2Mag_Z5003_5000_107000.dat. Convert.ToString formats the float with the current
	        // culture, so a fractional G_zelta brings in the local decimal separator.
	        string filename="Pic2Mag_Z" + System.Convert.ToString(G_zelta + 5000) + "_" + System.Convert.ToString(G_Thickness + 5000) + "_" + System.Convert.ToString(100000 + cube * 1000) + ".dat";
	        string lockfilename="Pic2Mag_Z" + System.Convert.ToString(G_zelta + 5000) + "_" + System.Convert.ToString(G_Thickness + 5000) + "_" + System.Convert.ToString(100000 + cube * 1000) + ".lck";
	        string strRec="";
	        bool foundone=true;

	        //check for lock file existence, if found wait for it to delete
	        //this semaphore is to keep threads from over writing the file when simutaneous writes are performed
            if (File.Exists(lockfilename)) {
	            // Polls once a second while another thread holds the lock. Once the lock
	            // disappears, the file-exists test below picks up whatever that thread wrote.
	            do{
                    Thread.Sleep(1000);
	            
	                // After more than lockfiletimeout polls the lock counts as abandoned. Its
	                // half-written cache file is deleted with it, so the kernel is rebuilt below.
	                if ( lockfiletimer++ > Pic2Mag.lockfiletimeout ){
	                    File.Delete(lockfilename);
		                File.Delete(filename);
	                }
	            } while (File.Exists(lockfilename));
            } // end of while locki
	    
	        // A cache hit loads the grid and returns before any lock is taken. This path only
	        // reads the file and opens it with FileShare.Read, so several threads can load the
	        // same file at once.
	        if (File.Exists(filename))                 

	        //binary .dat file fast output incase job needs to be restarted

	        {
		        using (BinaryReader reader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read)))
		        {
		            intRec = reader.ReadInt32();
		            strRec = reader.ReadString();
                    // The header must hold the current pixwin and the exact file name. If either
                    // differs, the grid is left unread and the code falls through to recompute and
                    // overwrite the file. A file cut short before the grid ends makes BinaryReader
                    // throw EndOfStreamException.
                    if (intRec == pixwin && strRec == filename) {
                        for (ixf=0;ixf < masterframe;ixf++){
                            for (jxf=0;jxf < masterframe;jxf++){
			                    unitgrid01[ixf,jxf,0]=reader.ReadSingle();
			                    unitgrid01[ixf,jxf,1]=reader.ReadSingle();
			                    unitgrid01[ixf,jxf,2]=reader.ReadSingle();
	                        } // end for jxf
		                } // end for ixf
		            } // end if (intRec==pixwin & strRec=filename) 
		            reader.Close();
		        }
		        // Tested again outside the using block so that the reader is closed before
		        // returning.
		        if (intRec == pixwin && strRec == filename) {
		            return;
		        } //end close db if found
	        } // end of if file exists finding 


	        // FileMode.CreateNew fails if the lock file already exists, so creating it is the step
	        // where only one thread can claim the kernel.
	        try {
	        using (BinaryWriter writer = new BinaryWriter(File.Open(lockfilename, FileMode.CreateNew)))
	        {
	            writer.Write(lockfilename);
	            writer.Close();
		    } //end using binary thread file creation
	        } catch (IOException) when (File.Exists(lockfilename)) {
	            // Another thread claimed this kernel after the checks above: wait for it and load its file.
	            cube_createunitgriddat_northsouth01(unitgrid01, cube);
	            return;
	        }

	        // The grid is only ever added to in the loops below, so it must start at zero.
	        // Otherwise values from the previously loaded kernel would leak in.
	        for (ixf=0;ixf < masterframe;ixf++){
	            for (jxf=0;jxf < masterframe;jxf++){
		            unitgrid01[ixf,jxf,0]=0;
		            unitgrid01[ixf,jxf,1]=unitgrid01[ixf,jxf,0];
		            unitgrid01[ixf,jxf,2]=unitgrid01[ixf,jxf,0];
	            } // end for jxf
	        } // end for ixf


	        // Adds one unit source for each offset (kxg, kyg) in -cube..cube, so the kernel equals
	        // the field of a whole (2*cube+1)-square tile. For cube 7 that is 225 offsets, each
	        // over 2564*2564 cells and each layer. This heavy work is why results are cached on
	        // disk.
	        for (kxg=-cube;kxg < cube+1;kxg++){
	            for (kyg=-cube;kyg < cube+1;kyg++){
		            for (ixf=0;ixf < masterframe;ixf++){
		                for (jxf=0;jxf < masterframe;jxf++){
		                    // In-plane offset of the cell from one shifted source. At ixf = 1282
		                    // with kxg = 0 the offset is 0, so that cell lies directly over the
		                    // source.
		                    gridfx=ixf - halfmasterframe + kxg;
    		                gridfy=jxf - halfmasterframe + kyg;

        		            rx2y2=gridfx * gridfx + gridfy * gridfy;

                            // Each layer iif shifts both points of the pair one unit deeper, and
                            // the layer contributions add up in the same cell.
                            for (iif=0;iif < G_Thickness + 1;iif++){
                                // Example with G_zelta 3 and layer 0: the positive point is at
                                // depth 3.2 and the negative one at 2.8.
                                posZ0 = G_zelta+0.2f+iif;
                                negZ0 = G_zelta-0.2f+iif;

			                    // This is the squared distance. The next step turns it into 1/r^3,
			                    // so that multiplying by a component gives component/r^3.
			                    posr=rx2y2+posZ0*posZ0;
			                    if (posr != 0) {
			                        if (! foundone) { foundone=true; }
			                        // Example: directly over the pair, at offset 0 with G_zelta 3,
			                        // r^2 = 10.24 and the z term is 3.2/32.768 ≈ 0.0977. The
			                        // negative point gives 1/2.8^2 ≈ 0.1276, so this layer adds
			                        // about -0.0299 to channel 2.
			                        posr=1/(posr * (float)Math.Sqrt(posr));
		                            posx=gridfx*posr;
		                            posy=gridfy*posr;
		                            posz=posZ0*posr;
		                        }
			                    else {
			                        // A zero distance makes the term undefined. foundone goes
			                        // false, so this layer's pair is skipped for the cell; the
			                        // next nonzero positive distance sets it back to true.
			                        foundone = false;
		                            posx=0; posy=posx; posz=posx;
		                        } // end  if (posr != 0)
			
		                        negr=rx2y2+negZ0*negZ0;
		                        if (negr != 0) {
		                            negr=1/(negr * (float)Math.Sqrt(negr));
			                        negx=gridfx*negr;
		                            negy=gridfy*negr;
		                            negz=negZ0*negr;
		                        }
			                    else { 
			                        // The same rule holds for the negative point. If either point
			                        // sits exactly on the cell, the whole pair is left out, not
			                        // just one half.
			                        foundone = false; 
		                            negx=0; negy=negx; negz=negx;
		                        } // end  if (negr != 0)
			
		                        // The pair adds as positive minus negative. engine00 flips the
		                        // whole grid later for rows whose sign is -1.
		                        if (foundone) {
		                            unitgrid01[ixf,jxf,0]=posx-negx+unitgrid01[ixf,jxf,0];
		                            unitgrid01[ixf,jxf,1]=posy-negy+unitgrid01[ixf,jxf,1];
		                            unitgrid01[ixf,jxf,2]=posz-negz+unitgrid01[ixf,jxf,2];
		                        }
		                    } // end  for iif		
		                } // end for jxf
		            } // end for ixf
		        } // end for kyg
	        } // end for kxg


	        // The file layout is: the pixwin int, the file name as a length-prefixed string, then
	        // three floats per cell in ixf-major, jxf-minor order. This must match the loader
	        // above exactly. FileMode.Create replaces any older file that failed the header check.
	        using (BinaryWriter writer = new BinaryWriter(File.Open(filename, FileMode.Create)))
	        {
                writer.Write(pixwin);
                writer.Write(filename);
                for (ixf=0;ixf < masterframe;ixf++){
                    for (jxf=0;jxf < masterframe;jxf++){
	                    writer.Write(unitgrid01[ixf,jxf,0]);
	                    writer.Write(unitgrid01[ixf,jxf,1]);
	                    writer.Write(unitgrid01[ixf,jxf,2]);
                    } // end for jxf
                }// end for ixf

                // These trailing strings come after the grid. The loader stops reading once the
                // grid is in, so they never affect a later load.
                writer.Write("    Pic2Mag FieldCalc Version 1.03, All Rights Reserved, Alex Example 08/17/2019    ");
                writer.Write("    (planck time)*(ampere)/((elementary charge)*(fine structure constant)^(coth(7^(19/49)/pi^4)/4))=1    ");
                writer.Write("    thank you god from this unworthy vessel. amen    ");

                writer.Close();

            } //end of .dat binary file write process

            // The lock is removed only after the cache file is complete and closed. Threads
            // waiting on the lock therefore see a full file, and the loop repeats until the
            // deletion has taken effect.
            while ( File.Exists( lockfilename) ){
                File.Delete(lockfilename);
                Thread.Sleep(100);
            } //end killing the lock file

            return;
        } // End of cube_createunitgriddat_northsouth01 ////

        // In polar form the derivative is made from r*exp(ia)* (r+delzeta) where a is in degrees
        // since r*exp(ia)* (r+delz) has no real part then dB=theta/magnitude(theta) which is 1. So the current
        // situation is J= I amperes circulating the radius within zelt + delzeta and zelt -delzeta and r being in metres

        static void cube_createunitgriddat_angle01(
	        float[,,] unitgrid01,
	        int cube,
	        int ang)
	    {
	        // Builds the kernel for kind 2. Each unit source is a pair at the same depth, split
	        // in-plane by 0.4 pixels along a direction set by ang. Loading, locking and writing
	        // follow the same protocol as the kind 1 routine, with a key that includes ang.
	        int ixf, jxf, iif, kxg, kyg;
	        int lockfiletimer=0;
	        int intRec=0;

	        float modangle;
	    
	        float gridfx, gridfy, gridx2, gridy2, rx2y2, rx2y2b, tx, ty;
	        float posZ;
	        float posr, negr, posx, posy, posz;
	        // The cache key adds ang to 200000 + cube*1000; cube 2 with ang 45 gives 202045. Table
	        // angles stay below 1000, so different cubes never share a key. The table has two row
	        // pairs with angle 0, and they share one file.
	        string filename="Pic2Mag_Z" + System.Convert.ToString(G_zelta + 5000) + "_" + System.Convert.ToString(G_Thickness + 5000) + "_" + System.Convert.ToString(200000 + cube * 1000 + ang) + ".dat";
	        string lockfilename="Pic2Mag_Z" + System.Convert.ToString(G_zelta + 5000) + "_" + System.Convert.ToString(G_Thickness + 5000) + "_" + System.Convert.ToString(200000 + cube * 1000 + ang) + ".lck";
	        string strRec="";
	        bool  foundone=true;

	        // Waits out another thread's lock. After lockfiletimeout polls it deletes the lock and
	        // the cache file so the kernel is rebuilt.
	        if ( File.Exists(lockfilename) ) {
	            do {
                    Thread.Sleep(1000);
	                if ( lockfiletimer++ > Pic2Mag.lockfiletimeout ) {
	                    File.Delete( lockfilename );
		                File.Delete( filename );
	                }
        		} while (File.Exists( lockfilename) );
    	    } // end while lockfile

	        // Loads a cached grid only when the header holds the current pixwin and this exact
	        // name; otherwise the kernel is recomputed and the file overwritten.
	        if ( File.Exists(filename) )  //binary .dat file fast output incase job needs to be restarted
	        {
		        using (BinaryReader reader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read)))
		        {
		            intRec=reader.ReadInt32();
		            strRec=reader.ReadString();
                    if (intRec == pixwin && strRec == filename) {
                        for (ixf=0;ixf < masterframe;ixf++){
                            for (jxf=0;jxf < masterframe;jxf++){
			                    unitgrid01[ixf,jxf,0]=reader.ReadSingle();
			                    unitgrid01[ixf,jxf,1]=reader.ReadSingle();
			                    unitgrid01[ixf,jxf,2]=reader.ReadSingle();
                            }
                        }
                    } // end if (intRec == pixwin & strRec == filename)
		            reader.Close();
                } // close binary file
		        // Returns only after a valid load. A mismatched header falls through to the
		        // rebuild below.
		        if (intRec == pixwin && strRec == filename) {
    	            return;
	            }
	        } // end if file exists

	        // Claims the kernel by creating the lock with CreateNew, which fails if any other
	        // thread has already created it.
	        try {
	        using (BinaryWriter writer = new BinaryWriter(File.Open(lockfilename, FileMode.CreateNew)))
	        {
	            writer.Write(lockfilename);
	            writer.Close();
	        } //end using binary thread file creation
	        } catch (IOException) when (File.Exists(lockfilename)) {
	            // Another thread claimed this kernel after the checks above: wait for it and load its file.
	            cube_createunitgriddat_angle01(unitgrid01, cube, ang);
	            return;
	        }


	        // Converts degrees to radians and turns by -90 degrees. ang 0 gives -pi/2, so tx ≈ 0
	        // and ty = -0.2; ang 90 gives 0, so tx = 0.2 and ty ≈ 0.
	        modangle=ang * 2 * 3.1415927f/360 - 1.5707964f;
	        // Dividing by 5 makes each point 0.2 pixels from the centre of its cell, so the two
	        // points are 0.4 apart.
	        tx=(float)Math.Cos(modangle)/5;
	        ty=(float)Math.Sin(modangle)/5;

            // The grid must start at zero because every term below is added to it.
            for (ixf=0;ixf < masterframe;ixf++){
    	        for (jxf=0;jxf < masterframe;jxf++){
		            unitgrid01[ixf,jxf,0] = 0;
		            unitgrid01[ixf,jxf,1] = unitgrid01[ixf,jxf,0];
		            unitgrid01[ixf,jxf,2] = unitgrid01[ixf,jxf,0];
                } // end for jxf
            } // end for ixf


            // As in the kind 1 kernel, the (2*cube+1)^2 shifted pairs add into one grid, giving
            // the field of a whole square tile.
            for (kxg=-cube;kxg < cube+1;kxg++){
                for (kyg=-cube;kyg < cube+1;kyg++){
		            for (ixf=0;ixf < masterframe;ixf++){
            			for (jxf=0;jxf < masterframe;jxf++){
                    	    // Offset from the positive point, which sits at +t from the shifted
                    	    // source.
                    	    gridfx = ixf - halfmasterframe + tx + kxg;
                    	    gridfy = jxf - halfmasterframe + ty + kyg;

                    	    // Offset from the negative point, which sits at -t, so the two points
                    	    // lie on opposite sides of the source position.
                    	    gridx2 = ixf - halfmasterframe - tx + kxg;
                    	    gridy2 = jxf - halfmasterframe - ty + kyg;

            		        rx2y2= gridfx * gridfx + gridfy * gridfy;
            		        rx2y2b= gridx2 * gridx2 + gridy2 * gridy2;

                    	    for (iif=0;iif < G_Thickness + 1;iif++){
                    	        // Both points of the pair share this depth. The pair is split
                    	        // in-plane, not in depth as in kind 1.
                    	        posZ = G_zelta+iif;
                    	        posr= rx2y2 + posZ * posZ;
            		    
            		            // A zero distance to the positive point clears foundone, so
            		            // nothing is added until a later layer gives a nonzero positive
            		            // distance.
            		            if ( posr != 0 ) {
                	    	        if (! foundone)  {  foundone = true; }
                	    	        posr=1/(posr * (float)Math.Sqrt(posr));
                	    	        posx=gridfx * posr;
                	    	        posy=gridfy * posr;
                	    	        posz=posZ * posr;
            		            }
                	
                        		else    { 
                        		    foundone = false; 
	                                posx=0;
            		                posy=posx;
            		                posz=posx;
            		            }
		

                		        // Here a zero negative distance skips the addition without
                		        // touching foundone.
                		        negr=rx2y2b + posZ * posZ;
                		        if (negr != 0) {
                        	        negr=1/(negr * (float)Math.Sqrt(negr));
                        	        // Adds positive minus negative; the engine negates the grid
                        	        // afterwards for rows whose sign is -1.
                        	        if (foundone) {
                                        unitgrid01[ixf,jxf,0]=posx-gridx2 * negr + unitgrid01[ixf,jxf,0];
	                                    unitgrid01[ixf,jxf,1]=posy-gridy2 * negr + unitgrid01[ixf,jxf,1];
	                                    unitgrid01[ixf,jxf,2]=posz-posZ * negr + unitgrid01[ixf,jxf,2];
                                    }
            		            } // end if (negr != 0)

            		            //End angle calculations
                    	    } // end  for iif

            	        } // end for jxf
                    } // end for ixf
                } // end for kyg
            } // end for kxg

            // Same layout as the other kernel files: pixwin, the file name, then three floats per
            // cell, then the trailing strings, which the loader does not read.
            using (BinaryWriter writer = new BinaryWriter(File.Open(filename, FileMode.Create)))
            {
               writer.Write(pixwin);
               writer.Write(filename);
               for (ixf=0;ixf < masterframe;ixf++){
                    for (jxf=0;jxf < masterframe;jxf++){
                        writer.Write(unitgrid01[ixf,jxf,0]);
                        writer.Write(unitgrid01[ixf,jxf,1]);
                        writer.Write(unitgrid01[ixf,jxf,2]);
                    } // end for jxf
                }// end for ixf

                writer.Write("    Pic2Mag FieldCalc Version 1.03, All Rights Reserved, Alex Example 08/17/2019    ");
                writer.Write("    (planck time)*(ampere)/((elementary charge)*(fine structure constant)^(coth(7^(19/49)/pi^4)/4))=1    ");
                writer.Write("    thank you god from this unworthy vessel. amen    ");

                writer.Close();

            } //end of .dat binary file write process

            // Releases the lock after the file is closed, so waiting threads load a complete grid.
            while ( File.Exists( lockfilename) ){
                File.Delete(lockfilename);
                Thread.Sleep(100);
            } //end killing the lock file

	        return;
    	} // End of cube_createunitgriddat_angle01 ////




	    static void cube_createunitgriddat_electric01(
		    float[,,] unitgrid01,
	        int cube)
	        //end createUnitGridDat routines
	        {      
	        // Builds the kernel for kind 3. Each unit source is a single point per layer, with no
	        // paired opposite term, summed over the (2*cube+1)^2 offsets of a tile. It uses the
	        // same cache, lock and file layout as the other two kernel routines.
	        int ixf, jxf, iif, kxg, kyg;
	        int lockfiletimer=0;
	        int intRec=0;
   	        float gridfx, gridfy, rx2y2;
	        float posZ,posr;
	        // The cache key uses the 300000 base, so kind 3 files never share a name with kind 1
	        // (100000) or kind 2 (200000) files.
	        string filename="Pic2Mag_Z" + System.Convert.ToString(G_zelta + 5000) + "_" + System.Convert.ToString(G_Thickness + 5000) + "_" + System.Convert.ToString(300000 + cube * 1000) + ".dat";
	        string lockfilename="Pic2Mag_Z" + System.Convert.ToString(G_zelta + 5000) + "_" + System.Convert.ToString(G_Thickness + 5000) + "_" + System.Convert.ToString(300000 + cube * 1000) + ".lck";
	        string strRec="";
        
	        // Waits for another thread's lock. After lockfiletimeout polls it deletes the lock and
	        // the cache file so this call rebuilds the kernel.
	        if ( File.Exists( lockfilename) ) {
	            do {
                    Thread.Sleep(1000);
	                if ( lockfiletimer++ > Pic2Mag.lockfiletimeout ) {
	                    File.Delete( lockfilename );
		                File.Delete( filename );
	                }
	            } while ( File.Exists( lockfilename) );
            } //end while loop
	        // Loads the cached grid when its header matches pixwin and the file name, then returns
	        // without taking the lock.
	        if ( File.Exists( filename) ) {

		        using (BinaryReader reader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read)))
		        {
		            intRec=reader.ReadInt32();
		            strRec=reader.ReadString();
                    if (intRec == pixwin && strRec == filename) {
                        for (ixf=0;ixf < masterframe;ixf++){
                            for (jxf=0;jxf < masterframe;jxf++){
			                    unitgrid01[ixf,jxf,0]=reader.ReadSingle();
			                    unitgrid01[ixf,jxf,1]=reader.ReadSingle();
			                    unitgrid01[ixf,jxf,2]=reader.ReadSingle();
                            }
                        }
	                } // end if (intRec == pixwin and strRec == filename)
		            reader.Close();
                } // end of database use

		        if (intRec == pixwin && strRec == filename) {
		            return;
		        }
	        } //end if file exists, otherwise create file.

	        // CreateNew makes the lock the single point of ownership. If it already exists, the
	        // filtered catch sends this call back through the wait-and-load path.
	        try {
	        using (BinaryWriter writer = new BinaryWriter(File.Open(lockfilename, FileMode.CreateNew)))
	        {
	            writer.Write(lockfilename);
	            writer.Close();
	        } //end using binary thread file creation
	        } catch (IOException) when (File.Exists(lockfilename)) {
	            // Another thread claimed this kernel after the checks above: wait for it and load its file.
	            cube_createunitgriddat_electric01(unitgrid01, cube);
	            return;
	        }

	        // Zeroed because the loops below only add to the grid.
	        for (ixf=0;ixf < masterframe;ixf++){
	            for (jxf=0;jxf < masterframe;jxf++){
		            unitgrid01[ixf,jxf,0]=0;
		            unitgrid01[ixf,jxf,1]=unitgrid01[ixf,jxf,0];
		            unitgrid01[ixf,jxf,2]=unitgrid01[ixf,jxf,0];
	            } // end for jxf
	        } // end for ixf


	        // The shifted copies add up to the field of a full square tile of single sources.
	        for (kxg=-cube;kxg < cube+1;kxg++){
	            for (kyg=-cube;kyg < cube+1;kyg++){
		            for (ixf=0;ixf < masterframe;ixf++){
		                for (jxf=0;jxf < masterframe;jxf++){
		                    gridfx=ixf - halfmasterframe + kxg;
                	        gridfy=jxf - halfmasterframe + kyg;

		                    rx2y2=gridfx * gridfx + gridfy * gridfy;

			                // Each layer adds one offset/r^3 term from a point at depth G_zelta +
			                // iif. The sign is applied later by engine00, not here.
			                for (iif=0;iif < G_Thickness + 1;iif++){
			                    posZ=G_zelta + iif;
			                    posr=rx2y2+posZ*posZ;
			                    // Only a point exactly on the cell, with zero distance, is left
			                    // out.
			                    if (posr != 0) {
		                            posr=1/(posr * (float)Math.Sqrt(posr));
		                            unitgrid01[ixf,jxf,0]=gridfx*posr+unitgrid01[ixf,jxf,0];
		                            unitgrid01[ixf,jxf,1]=gridfy*posr+unitgrid01[ixf,jxf,1];
		                            unitgrid01[ixf,jxf,2]=posZ*posr+unitgrid01[ixf,jxf,2];
                                } // end if (posr != 0)
		                    } // end for iif
		                } // end for jxf
		            }// end for ixf
                } // end kyg
            } // end for kxg

	        // Writes the header, the grid and the trailing strings in the same order that the
	        // loader above reads them.
	        using (BinaryWriter writer = new BinaryWriter(File.Open(filename, FileMode.Create)))
	        {
                writer.Write(pixwin);
                writer.Write(filename);
                for (ixf=0;ixf < masterframe;ixf++){
                    for (jxf=0;jxf < masterframe;jxf++){
	                    writer.Write(unitgrid01[ixf,jxf,0]);
	                    writer.Write(unitgrid01[ixf,jxf,1]);
	                    writer.Write(unitgrid01[ixf,jxf,2]);
                    } // end for jxf
                }// end for ixf

                writer.Write("    Pic2Mag FieldCalc Version 1.03, All Rights Reserved, Alex Example 08/17/2019    ");
                writer.Write("    (planck time)*(ampere)/((elementary charge)*(fine structure constant)^(coth(7^(19/49)/pi^4)/4))=1    ");
                writer.Write("    thank you god from this unworthy vessel. amen    ");

                writer.Close();

            } //end of .dat binary file write process

            // The lock is removed last, after the file is closed, so waiting threads can load a
            // finished grid.
            while ( File.Exists( lockfilename) ){
                File.Delete(lockfilename);
                Thread.Sleep(100);
            } //end killing the lock file

            return;
    	} // end of cube_createunitgriddat_electric01 ////
    	
        //Begin engine routines //
        static void engine00(
            byte[,,] inputimage01,
            float[,,] unitgrid01,
            float[,,] finishimage01)
            {
                        
                        
            // Adds the field of every table-colored pixel in one private input copy into
            // finishimage01. It runs four passes with square tiles of side 15, 5, 3 and 1. Within
            // each pass it tries every color row in order, and any tile filled entirely by that
            // color adds the matching tile kernel once. It then paints the tile white, so smaller
            // passes and later rows do not count those pixels again. The input copy and the kernel
            // grid are modified in place, so each thread needs its own pair.
            int ixf, jxf, iif, jjf, kxg, kyg, lxx, kxx, ixx, jxx, kk, ixxf, jxxf;
            int kkx=0; 
            int ll=0;
            int kctframesize, kctslideareaall, firstpass, kormax;
            int lastsign=0, lastkind=0, lastangle=0, lastcube=0;
            bool kernelloaded;
            firstpass=3; //3 for 7cube,  2 for 5 cube, 1 for 3 cube, 0 for 1 cube
            // Equals the number of rows in G_colorarray, so each row is tried in each pass.
            kormax=372;
            // ll runs 3, 2, 1, 0, giving tile half-widths 7, 2, 1 and 0, that is tiles of 15, 5, 3
            // and 1 pixels. Big uniform areas are taken in large tiles first. The side-1 pass
            // catches every leftover matching pixel.
            for (ll=firstpass;ll > -1;ll--){
                if (ll == 3){ kkx=7;}
                else {kkx=ll;}
                // Number of pixels in a full tile, for example 225 for half-width 7. The count
                // below must reach this for the tile to be used.
                kctframesize=(2 * kkx+1) * (2 * kkx+1);
                // kernelloaded starts false for every color, so a kernel is fetched only when that
                // color has at least one full tile in this pass.
                for (kk=0;kk < kormax;kk++){
                    kernelloaded=false;
                    // Tile centres step by the full tile width, so tiles do not overlap. With
                    // half-width 7 the centres are 7, 22, …, 1267, covering rows and columns
                    // 0..1274. The edge pixels left over are handled by the smaller passes.
                    for (ixxf=kkx;ixxf < pixwin-kkx;ixxf=ixxf+2 * kkx+1){
                        for (jxxf=kkx;jxxf < pixwin-kkx;jxxf=jxxf+2 * kkx+1){ //end loops and calculate
                            // Counts the pixels in the tile whose RGB equals this row's triple.
                            kctslideareaall=0;
                            for (iif=-kkx;iif < kkx+1;iif++){
                                for (jjf=-kkx;jjf < kkx+1;jjf++){
                                    ixx=ixxf+iif;
                                    jxx=jxxf+jjf;
                                    // Exact match on all three channels. Black pixels from the
                                    // zeroed copy never match, and neither do pixels already
                                    // painted white.
                                    if (inputimage01[ixx,jxx,0] == G_colorarray[kk,0] & inputimage01[ixx,jxx,1] == G_colorarray[kk,1] & inputimage01[ixx,jxx,2] == G_colorarray[kk,2]) {
                                        kctslideareaall=kctslideareaall+1;
                                    } //end if
                                } //end next jjf
                            } //end next iif
                            // A partly matching tile adds nothing in this pass. Its matching
                            // pixels remain for a smaller tile size later.
                            if (kctslideareaall == kctframesize) {
                                for (iif=-kkx;iif < kkx+1;iif++){
                                    for (jjf=-kkx;jjf < kkx+1;jjf++){
                                        ixx=ixxf+iif;
                                        jxx=jxxf+jjf;
                                        // White matches no row, so painting the tile white stops
                                        // its pixels from being counted again in later passes or
                                        // by later rows.
                                        inputimage01[ixx,jxx,0]=255;
                                        inputimage01[ixx,jxx,1]=255;
                                        inputimage01[ixx,jxx,2]=255;
                                    } // end for jjf
                                } // end for iif
			
                                // kernelloaded resets for each color in each pass, so the kernel is
                                // loaded once and reused for every later tile of that color in the
                                // pass.
                                if (kernelloaded == false) {  //instancing new b
                                    kernelloaded=true;
                                    // Skips the rebuild only when the previous kernel was positive
                                    // and this row is negative with the same kind, angle and tile
                                    // size. In that case the grid already holds the positive
                                    // kernel and only needs negating. A positive row always
                                    // reloads, because the grid may still be negated from an
                                    // earlier row.
                                    if (lastsign != 1 | G_colorarray[kk,3] != -1 | lastkind != G_colorarray[kk,4] | lastangle != G_colorarray[kk,5] |lastcube != kkx) { //should avoid re-getting the unit b's.
                                        // Picks the builder by the kind column: 1 for the depth
                                        // pair, 2 for the in-plane pair with the row's angle, 3
                                        // for the single source. The tile half-width is passed as
                                        // cube.
                                        if (G_colorarray[kk,4] == 1) { cube_createunitgriddat_northsouth01(unitgrid01, kkx); }
                                        else if (G_colorarray[kk,4] == 2) { cube_createunitgriddat_angle01(unitgrid01, kkx, G_colorarray[kk,5]); }
                                        else if (G_colorarray[kk,4] == 3) { cube_createunitgriddat_electric01(unitgrid01, kkx); }
                                    } // end if (lastsign != 1 ...

                                    // A negative row flips the sign of every cell in place. That
                                    // is why lastsign is recorded: the grid must be reloaded
                                    // before a positive row uses it again.
                                    if (G_colorarray[kk,3] == -1) { for (lxx=0;lxx < masterframe;lxx++){
                                                                        for (kxx=0;kxx < masterframe;kxx++){
                                                                            unitgrid01[lxx,kxx,0]=-unitgrid01[lxx,kxx,0];
                                                                            unitgrid01[lxx,kxx,1]=-unitgrid01[lxx,kxx,1];
                                                                            unitgrid01[lxx,kxx,2]=-unitgrid01[lxx,kxx,2];
                                                                        }// end for kxx
                                                                    } // end for lxx
                                    } // end if G_colorarray[kk,3] == -1
                                    // Records what the grid now holds, for the reuse test above.
                                    lastcube=kkx;
                                    lastsign=G_colorarray[kk,3];
                                    lastkind=G_colorarray[kk,4];
                                    lastangle=G_colorarray[kk,5];
                                } // end if kernelloaded
                                //end instanciating unit b's
                                for (ixf=0;ixf < pixwin;ixf++){
                                    for (jxf=0;jxf < pixwin;jxf++){
                                        // The copy is mirrored, so a tile centre ixxf stands for
                                        // original row X = 1279 - ixxf. The index 2561 - ixxf -
                                        // ixf equals 1282 + (X - ixf), which picks the kernel cell
                                        // for the source-minus-output offset. The result therefore
                                        // lands in the original, unmirrored orientation.
                                        kxg=frameshiftx -ixxf -ixf;
                                        kyg=frameshifty -jxxf -jxf;
                                        finishimage01[ixf,jxf,0]=finishimage01[ixf,jxf,0] + unitgrid01[kxg,kyg,0];
                                        finishimage01[ixf,jxf,1]=finishimage01[ixf,jxf,1] + unitgrid01[kxg,kyg,1];
                                        finishimage01[ixf,jxf,2]=finishimage01[ixf,jxf,2] + unitgrid01[kxg,kyg,2];
                                    } // end for jxf
                                } // end for ixf
                            } // end if kctslideareaall == kctframesize
                        } //end for jxxf
                    } //end for ixxf
                } // end for kk
            } // end for ll
        } // end engine00
        //Begin Procedure //
        public static void Process04()
            {
            // Computes the field with four engine00 threads. It counts the table-colored pixels,
            // picks row bands that share them about equally, and copies each band mirrored into a
            // private black image. It then runs the threads and adds their partial sums into
            // G_finishimage01. The whole body is skipped while FieldCalculated is true.
            int ixf, jxf, kk;
            int  totalpix=0;
            int  totalpixframe;
            
            // Guards against summing the field twice: a second call adds nothing until a clear
            // method resets the flag.
            if (!FieldCalculated){
            
            // One input copy and one kernel grid per thread, because engine00 writes to both. The
            // first thread sums straight into the static G_finishimage01, while threads 2 to 4 get
            // local arrays that are added in at the end.
            byte[,,] G_inputimage01=new byte[pixwin,pixwin,3];
		    float[,,] G_unitgrid01=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage02=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage02=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid02=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage03=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage03=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid03=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage04=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage04=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid04=new float[masterframe,masterframe,3];
		    
            // Zeroes every partial sum and every input copy. Pixels that are not copied stay
            // black, and black never matches a table row.
            for (ixf=0;ixf < pixwin;ixf++){
              for (jxf=0;jxf < pixwin;jxf++){
                G_finishimage01[ixf,jxf,0]=0;
		        G_finishimage01[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage01[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage02[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage02[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage02[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage03[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage03[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage03[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage04[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage04[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage04[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];

		        G_inputimage01[ixf,jxf,0]=0;
		        G_inputimage01[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage01[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage02[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage02[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage02[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage03[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage03[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage03[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage04[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage04[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage04[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		      } // end for jxf
		    } // end for ixf

		    //Divide to 4threads and run analysis part 1  
		    totalpix=0;
		    // Fallback split into equal row bands of 320 rows each (0..319, 320..639, 640..959,
		    // 960..1279). It is used when there are too few colored pixels to balance.
		    int totalpix1a=pixwin / 4;
		    int totalpix2a=2*totalpix1a;
		    int totalpix3a=3*totalpix1a;

		    // Counts input pixels that are neither black nor white and whose RGB matches some
		    // table row. The break stops at the first match, so each pixel counts at most once.
		    for (ixf=0;ixf < pixwin;ixf++){
		        for (jxf=0;jxf < pixwin;jxf++){
        
	                if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                        if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)) {
                            for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                    ++totalpix;
			                        break;
			                    }
                            }
                        }
                    }
		        }
		    }

		    totalpixframe=totalpix;

		    // With more than 120 colored pixels the bands are rebalanced by count instead of by
		    // row number. At 120 or fewer the equal bands are kept.
		    if ( totalpix > 120) {
		        totalpix1a=0;
		        totalpix2a=0;
		        totalpix3a=0;
		        totalpix=0;

		        for (ixf=0;ixf < pixwin;ixf++){
		            for (jxf=0;jxf < pixwin;jxf++){
        
	                    if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                            if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)) {
                                for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                    if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                        ++totalpix;
			                            break;
			                        }
                                }
                            }
                        }
		                // Each boundary ends up as the last row in which the running count was
		                // still below its share. Example: 400 colored pixels spread 4 per row over
		                // rows 0..99 give a share of 100. The count is 96 at the start of row 24,
		                // so the first boundary is 24. If every colored pixel sits in one row, all
		                // three boundaries equal that row, and the last thread gets all the work.
		                if (totalpix < totalpixframe/4 && totalpix1a != ixf ) {
			                totalpix1a=ixf;
		                }
		                if (totalpix < 2*(totalpixframe/4) && totalpix2a != ixf ){
			                totalpix2a=ixf;
		                }
		                if (totalpix < 3*(totalpixframe/4) && totalpix3a != ixf ){
			                totalpix3a=ixf;
		                }
		            }
		        }
		    } // end if totalpx > 120
            
            // Second scan that copies each colored pixel into exactly one band's copy. The bands
            // are disjoint because the boundaries never decrease.
            for (ixf=0;ixf < pixwin;ixf++){
                for (jxf=0;jxf < pixwin;jxf++){
                    totalpix=0;
                    if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                        if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)){
                            for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                    ++totalpix;
			                        break;
                                }
                            }
                        }
                    }// end if !
                    // Only table-colored pixels are copied. Other colors and black or white pixels
                    // stay out of the engine's input.
                    if (totalpix > 0){
                        //Process, copy and flip
                        if (ixf < totalpix1a) {
                            G_inputimage01[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage01[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage01[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];
                        }
                        if ((ixf >= totalpix1a) & (ixf < totalpix2a)) {
                            G_inputimage02[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage02[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage02[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];
                        }
                        if ((ixf >= totalpix2a) & (ixf < totalpix3a)) {
                            G_inputimage03[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage03[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage03[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];
                        }
                        if (ixf >= totalpix3a ) {
                            G_inputimage04[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage04[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage04[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];
                        }
                    }// end if totalpix
                } //end loop jxf
            } // end loop pixwin

            //start thread primary engine
            Thread thread1 = new Thread(() =>
            {
                // Each lambda captures its own copy, grid and sum, so the threads share no arrays.
                // They do share the kernel cache files, which the lock files protect.
                engine00(G_inputimage01, G_unitgrid01, G_finishimage01);
            }); //end thread1

            Thread thread3 = new Thread(() =>
            {
                engine00(G_inputimage02, G_unitgrid02, G_finishimage02);
            }); //End thread3

            Thread thread5 = new Thread(() =>
            {
                engine00(G_inputimage03, G_unitgrid03, G_finishimage03);
            }); //End thread5

            Thread thread7 = new Thread(() =>
            {
                engine00(G_inputimage04, G_unitgrid04, G_finishimage04);
            }); //end thread7


            // Below-normal priority keeps the long computation from taking CPU time ahead of
            // normal-priority threads such as the UI.
            thread1.Priority = ThreadPriority.BelowNormal;
            thread3.Priority = ThreadPriority.BelowNormal;
            thread5.Priority = ThreadPriority.BelowNormal;
            thread7.Priority = ThreadPriority.BelowNormal;



            // Starts the threads with a 75 ms pause between each.
            thread1.Start();
            System.Threading.Thread.Sleep(75);
            thread3.Start();
            System.Threading.Thread.Sleep(75);
            thread5.Start();
            System.Threading.Thread.Sleep(75);
            thread7.Start();
            System.Threading.Thread.Sleep(75);

            // Every thread must finish before the sums are added. The join order does not change
            // the result.
            thread1.Join();
            thread7.Join();
            thread3.Join();
            thread5.Join();

            // Adds the other three partial sums into G_finishimage01, which already holds the
            // first thread's part, giving the full field.
            for (ixf=0;ixf < pixwin;ixf++){
                for (jxf=0;jxf < pixwin;jxf++){
                    G_finishimage01[ixf,jxf,0]=G_finishimage01[ixf,jxf,0]+G_finishimage02[ixf,jxf,0]+G_finishimage03[ixf,jxf,0]+G_finishimage04[ixf,jxf,0];
                    G_finishimage01[ixf,jxf,1]=G_finishimage01[ixf,jxf,1]+G_finishimage02[ixf,jxf,1]+G_finishimage03[ixf,jxf,1]+G_finishimage04[ixf,jxf,1];
                    G_finishimage01[ixf,jxf,2]=G_finishimage01[ixf,jxf,2]+G_finishimage02[ixf,jxf,2]+G_finishimage03[ixf,jxf,2]+G_finishimage04[ixf,jxf,2];
                }
            }
            // Set only after the combined sum is in place; the renderers read G_finishimage01
            // after this.
            FieldCalculated=true;
            } //End threaded and combine results
        } // end of procedure 

        // process with 8 threads
        public static void Process08()
            {
            // Same stages as Process04 but with eight threads, eight private input copies and
            // kernel grids, and a rebalancing threshold of 150 colored pixels. About 630 MB goes
            // to the eight kernel grids alone.
            int ixf, jxf, kk;
            int  totalpix=0;
            int  totalpixframe;
            
            if (!FieldCalculated){
            
            byte[,,] G_inputimage01=new byte[pixwin,pixwin,3];
		    float[,,] G_unitgrid01=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage02=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage02=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid02=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage03=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage03=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid03=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage04=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage04=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid04=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage05=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage05=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid05=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage06=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage06=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid06=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage07=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage07=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid07=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage08=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage08=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid08=new float[masterframe,masterframe,3];
		    
            for (ixf=0;ixf < pixwin;ixf++){
              for (jxf=0;jxf < pixwin;jxf++){
                G_finishimage01[ixf,jxf,0]=0;
		        G_finishimage01[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage01[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage02[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage02[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage02[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage03[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage03[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage03[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage04[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage04[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage04[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage05[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage05[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage05[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage06[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage06[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage06[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage07[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage07[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage07[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage08[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage08[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage08[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];

		        G_inputimage01[ixf,jxf,0]=0;
		        G_inputimage01[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage01[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage02[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage02[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage02[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage03[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage03[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage03[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage04[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage04[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage04[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage05[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage05[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage05[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage06[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage06[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage06[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage07[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage07[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage07[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage08[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage08[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage08[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];

		      } // end for jxf
		    } // end for ixf

		    //Divide to 8 threads and run analysis part 1  
		    int totalpix1a=pixwin / 8;
		    // The equal-band fallback gives 160 rows per band, since 1280/8 divides evenly.
		    int totalpix2a=2*totalpix1a;
		    int totalpix3a=3*totalpix1a;
		    int totalpix4a=4*totalpix1a;
		    int totalpix5a=5*totalpix1a;
		    int totalpix6a=6*totalpix1a;
		    int totalpix7a=7*totalpix1a;

		    totalpix=0;
		    for (ixf=0;ixf < pixwin;ixf++){
		        for (jxf=0;jxf < pixwin;jxf++){
        
	                if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                        if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)) {
                            for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                    ++totalpix;
			                        break;
			                    }
                            }
                        }
                    }
		        }
		    }

		    totalpixframe=totalpix;

		    // Rebalancing by count needs more than 150 colored pixels; otherwise the 160-row bands
		    // are used.
		    if ( totalpix > 150) {
		        totalpix1a=0;
		        totalpix2a=0;
		        totalpix3a=0;
		        totalpix4a=0;
		        totalpix5a=0;
		        totalpix6a=0;
		        totalpix7a=0;
		        totalpix=0;

		        for (ixf=0;ixf < pixwin;ixf++){
		            for (jxf=0;jxf < pixwin;jxf++){
        
	                    if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                            if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)) {
                                for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                    if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                        ++totalpix;
			                            break;
			                        }
                                }
                            }
                        }
		                // Each boundary is the last row whose running count was still below k
		                // times one eighth of the total. Integer division rounds each share down;
		                // for 1000 pixels the share is 125.
		                if (totalpix < totalpixframe/8 && totalpix1a != ixf ) {
			                totalpix1a=ixf;
		                }
		                if (totalpix < 2*(totalpixframe/8) && totalpix2a != ixf ){
			                totalpix2a=ixf;
		                }
		                if (totalpix < 3*(totalpixframe/8) && totalpix3a != ixf ){
			                totalpix3a=ixf;
		                }
                        if (totalpix < 4*(totalpixframe/8) && totalpix4a != ixf ){
			                totalpix4a=ixf;
		                }
                        if (totalpix < 5*(totalpixframe/8) && totalpix5a != ixf ){
			                totalpix5a=ixf;
		                }
                        if (totalpix < 6*(totalpixframe/8) && totalpix6a != ixf ){
			                totalpix6a=ixf;
		                }
                        if (totalpix < 7*(totalpixframe/8) && totalpix7a != ixf ){
			                totalpix7a=ixf;
		                }
		            }
		        }
		    } // end if if totalpix > 150

            for (ixf=0;ixf < pixwin;ixf++){
                for (jxf=0;jxf < pixwin;jxf++){
                    totalpix=0;
                    if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                        if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)){
                            for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                    ++totalpix;
			                        break;
                                }
                            }
                        }
                    }// end if !
                    // Tests run in band order, so each colored pixel goes to the first band whose
                    // row range contains it, mirrored through pixwinminus.
                    if (totalpix > 0){
                        //Process, copy and flip
                        if (ixf < totalpix1a) {
                            G_inputimage01[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage01[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage01[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix1a) & (ixf < totalpix2a)) {
                            G_inputimage02[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage02[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage02[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix2a) & (ixf < totalpix3a)) {
                            G_inputimage03[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage03[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage03[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix3a) & (ixf < totalpix4a)) {
                            G_inputimage04[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage04[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage04[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix4a) & (ixf < totalpix5a)) {
                            G_inputimage05[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage05[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage05[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix5a) & (ixf < totalpix6a)) {
                            G_inputimage06[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage06[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage06[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix6a) & (ixf < totalpix7a)) {
                            G_inputimage07[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage07[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage07[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if (ixf >= totalpix7a) {
                            G_inputimage08[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage08[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage08[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        }
                    }// end if totalpix>0
                } //end loop jxf
            } // end loop pixwin

            //start thread primary engine
            Thread thread1 = new Thread(() =>
            {
                // One engine per band, each with its own input copy, kernel grid and sum array.
                engine00(G_inputimage01, G_unitgrid01, G_finishimage01);  
            }); //end thread1

            Thread thread2 = new Thread(() =>
            {
                engine00(G_inputimage02, G_unitgrid02, G_finishimage02);  
            }); //end thread2

            Thread thread3 = new Thread(() =>
            {
                engine00(G_inputimage03, G_unitgrid03, G_finishimage03);  
            }); //end thread3
            Thread thread4 = new Thread(() =>
            {
                engine00(G_inputimage04, G_unitgrid04, G_finishimage04);  
            }); //end thread4

            Thread thread5 = new Thread(() =>
            {
                engine00(G_inputimage05, G_unitgrid05, G_finishimage05);  
            }); //end thread5
            Thread thread6 = new Thread(() =>
            {
                engine00(G_inputimage06, G_unitgrid06, G_finishimage06);  
            }); //end thread6
            Thread thread7 = new Thread(() =>
            {
                engine00(G_inputimage07, G_unitgrid07, G_finishimage07);  
            }); //end thread7
            Thread thread8 = new Thread(() =>
            {
                engine00(G_inputimage08, G_unitgrid08, G_finishimage08);  
            }); //end thread8

            thread1.Priority = ThreadPriority.BelowNormal;
            thread2.Priority = ThreadPriority.BelowNormal;
            thread3.Priority = ThreadPriority.BelowNormal;
            thread4.Priority = ThreadPriority.BelowNormal;
            thread5.Priority = ThreadPriority.BelowNormal;
            thread6.Priority = ThreadPriority.BelowNormal;
            thread7.Priority = ThreadPriority.BelowNormal;
            thread8.Priority = ThreadPriority.BelowNormal;


            thread1.Start();
            System.Threading.Thread.Sleep(75);
            thread2.Start();
            System.Threading.Thread.Sleep(75);
            thread3.Start();
            System.Threading.Thread.Sleep(75);
            thread4.Start();
            System.Threading.Thread.Sleep(75);
            thread5.Start();
            System.Threading.Thread.Sleep(75);
            thread6.Start();
            System.Threading.Thread.Sleep(75);
            thread7.Start();
            System.Threading.Thread.Sleep(75);
            thread8.Start();
            System.Threading.Thread.Sleep(75);

            // All eight joins must return before the sums are read.
            thread1.Join();
            thread2.Join();
            thread3.Join();
            thread4.Join();
            thread5.Join();
            thread6.Join();
            thread7.Join();
            thread8.Join();

            // G_finishimage01 already holds band 1; the other seven partial sums are added to it.
            for (ixf=0;ixf < pixwin;ixf++){
                for (jxf=0;jxf < pixwin;jxf++){
                    G_finishimage01[ixf,jxf,0]=G_finishimage01[ixf,jxf,0]+G_finishimage02[ixf,jxf,0]+G_finishimage03[ixf,jxf,0]+G_finishimage04[ixf,jxf,0]+G_finishimage05[ixf,jxf,0]+G_finishimage06[ixf,jxf,0]+G_finishimage07[ixf,jxf,0]+G_finishimage08[ixf,jxf,0];
                    G_finishimage01[ixf,jxf,1]=G_finishimage01[ixf,jxf,1]+G_finishimage02[ixf,jxf,1]+G_finishimage03[ixf,jxf,1]+G_finishimage04[ixf,jxf,1]+G_finishimage05[ixf,jxf,1]+G_finishimage06[ixf,jxf,1]+G_finishimage07[ixf,jxf,1]+G_finishimage08[ixf,jxf,1];
                    G_finishimage01[ixf,jxf,2]=G_finishimage01[ixf,jxf,2]+G_finishimage02[ixf,jxf,2]+G_finishimage03[ixf,jxf,2]+G_finishimage04[ixf,jxf,2]+G_finishimage05[ixf,jxf,2]+G_finishimage06[ixf,jxf,2]+G_finishimage07[ixf,jxf,2]+G_finishimage08[ixf,jxf,2];
                }
            }
            FieldCalculated=true;
            } //End threaded and combine results
        } // end of procedure 

        // process with 12 threads
        public static void Process12()
            {
            // Same stages as Process04 with twelve threads. The rebalancing threshold is 250
            // colored pixels, and about 950 MB goes to the twelve kernel grids.
            int ixf, jxf, kk;
            int  totalpix=0;
            int  totalpixframe;
            
            if (!FieldCalculated){
            
            byte[,,] G_inputimage01=new byte[pixwin,pixwin,3];
		    float[,,] G_unitgrid01=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage02=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage02=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid02=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage03=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage03=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid03=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage04=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage04=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid04=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage05=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage05=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid05=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage06=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage06=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid06=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage07=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage07=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid07=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage08=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage08=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid08=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage09=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage09=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid09=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage10=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage10=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid10=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage11=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage11=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid11=new float[masterframe,masterframe,3];

            byte[,,] G_inputimage12=new byte[pixwin,pixwin,3];
		    float[,,] G_finishimage12=new float[pixwin,pixwin,3];
		    float[,,] G_unitgrid12=new float[masterframe,masterframe,3];
		    
            for (ixf=0;ixf < pixwin;ixf++){
              for (jxf=0;jxf < pixwin;jxf++){
                G_finishimage01[ixf,jxf,0]=0;
		        G_finishimage01[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage01[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage02[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage02[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage02[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage03[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage03[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage03[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage04[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage04[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage04[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage05[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage05[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage05[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage06[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage06[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage06[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage07[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage07[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage07[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage08[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage08[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage08[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage09[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage09[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage09[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage10[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage10[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage10[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage11[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage11[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage11[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
		        G_finishimage12[ixf,jxf,0]=G_finishimage01[ixf,jxf,0];
		        G_finishimage12[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
		        G_finishimage12[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];

		        G_inputimage01[ixf,jxf,0]=0;
		        G_inputimage01[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage01[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage02[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage02[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage02[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage03[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage03[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage03[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage04[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage04[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage04[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage05[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage05[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage05[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage06[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage06[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage06[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage07[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage07[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage07[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage08[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage08[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage08[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage09[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage09[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage09[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage10[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage10[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage10[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage11[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage11[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage11[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];
		        G_inputimage12[ixf,jxf,0]=G_inputimage01[ixf,jxf,0];
		        G_inputimage12[ixf,jxf,1]=G_inputimage01[ixf,jxf,0];
		        G_inputimage12[ixf,jxf,2]=G_inputimage01[ixf,jxf,0];

		      } // end for jxf
		    } // end for ixf

		    //Divide to 12 threads and run analysis part 1  
		    int totalpix1a=pixwin / 12;
		    // The fallback band width is 1280/12 = 106 rows. The last band therefore starts at row
		    // 1166 and takes 114 rows, the remainder included.
		    int totalpix2a=2*totalpix1a;
		    int totalpix3a=3*totalpix1a;
		    int totalpix4a=4*totalpix1a;
		    int totalpix5a=5*totalpix1a;
		    int totalpix6a=6*totalpix1a;
		    int totalpix7a=7*totalpix1a;
		    int totalpix8a=8*totalpix1a;
		    int totalpix9a=9*totalpix1a;
		    int totalpix10a=10*totalpix1a;
		    int totalpix11a=11*totalpix1a;

		    totalpix=0;
		    for (ixf=0;ixf < pixwin;ixf++){
		        for (jxf=0;jxf < pixwin;jxf++){
        
	                if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                        if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)) {
                            for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                    ++totalpix;
			                        break;
			                    }
                            }
                        }
                    }
		        }
		    }

		    totalpixframe=totalpix;

		    // Count-based boundaries are used only above 250 colored pixels.
		    if ( totalpix > 250) {
		        totalpix1a=0;
		        totalpix2a=0;
		        totalpix3a=0;
		        totalpix4a=0;
		        totalpix5a=0;
		        totalpix6a=0;
		        totalpix7a=0;
		        totalpix8a=0;
		        totalpix9a=0;
		        totalpix10a=0;
		        totalpix11a=0;
		        totalpix=0;

		        for (ixf=0;ixf < pixwin;ixf++){
		            for (jxf=0;jxf < pixwin;jxf++){
        
	                    if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                            if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)) {
                                for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                    if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                        ++totalpix;
			                            break;
			                        }
                                }
                            }
                        }
		                // Same rule as the other Process methods: boundary k is the last row at
		                // which the running count was below k*(total/12).
		                if (totalpix < totalpixframe/12 && totalpix1a != ixf ) {
			                totalpix1a=ixf;
		                }
		                if (totalpix < 2*(totalpixframe/12) && totalpix2a != ixf ){
			                totalpix2a=ixf;
		                }
		                if (totalpix < 3*(totalpixframe/12) && totalpix3a != ixf ){
			                totalpix3a=ixf;
		                }
                        if (totalpix < 4*(totalpixframe/12) && totalpix4a != ixf ){
			                totalpix4a=ixf;
		                }
                        if (totalpix < 5*(totalpixframe/12) && totalpix5a != ixf ){
			                totalpix5a=ixf;
		                }
                        if (totalpix < 6*(totalpixframe/12) && totalpix6a != ixf ){
			                totalpix6a=ixf;
		                }
                        if (totalpix < 7*(totalpixframe/12) && totalpix7a != ixf ){
			                totalpix7a=ixf;
		                }
                        if (totalpix < 8*(totalpixframe/12) && totalpix8a != ixf ){
			                totalpix8a=ixf;
		                }
                        if (totalpix < 9*(totalpixframe/12) && totalpix9a != ixf ){
			                totalpix9a=ixf;
		                }
                        if (totalpix < 10*(totalpixframe/12) && totalpix10a != ixf ){
			                totalpix10a=ixf;
		                }
                        if (totalpix < 11*(totalpixframe/12) && totalpix11a != ixf ){
			                totalpix11a=ixf;
		                }
		            }
		        }
		    } // end if if totalpix > 250

            for (ixf=0;ixf < pixwin;ixf++){
                for (jxf=0;jxf < pixwin;jxf++){
                    totalpix=0;
                    if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                        if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)){
                            for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                    ++totalpix;
			                        break;
                                }
                            }
                        }
                    }// end if !
                    // The else-if chain sends each colored pixel to the first matching band,
                    // mirrored into that band's copy.
                    if (totalpix > 0){
                        //Process, copy and flip
                        if (ixf < totalpix1a) {
                            G_inputimage01[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage01[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage01[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix1a) & (ixf < totalpix2a)) {
                            G_inputimage02[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage02[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage02[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix2a) & (ixf < totalpix3a)) {
                            G_inputimage03[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage03[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage03[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix3a) & (ixf < totalpix4a)) {
                            G_inputimage04[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage04[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage04[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix4a) & (ixf < totalpix5a)) {
                            G_inputimage05[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage05[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage05[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix5a) & (ixf < totalpix6a)) {
                            G_inputimage06[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage06[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage06[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix6a) & (ixf < totalpix7a)) {
                            G_inputimage07[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage07[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage07[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix7a) & (ixf < totalpix8a)) {
                            G_inputimage08[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage08[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage08[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix8a) & (ixf < totalpix9a)) {
                            G_inputimage09[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage09[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage09[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix9a) & (ixf < totalpix10a)) {
                            G_inputimage10[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage10[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage10[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if ((ixf >= totalpix10a) & (ixf < totalpix11a)) {
                            G_inputimage11[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage11[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage11[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        } else if (ixf >= totalpix11a) {
                            G_inputimage12[pixwinminus-ixf,pixwinminus-jxf,0]=G_inputimage00[ixf,jxf,0];
                            G_inputimage12[pixwinminus-ixf,pixwinminus-jxf,1]=G_inputimage00[ixf,jxf,1];
                            G_inputimage12[pixwinminus-ixf,pixwinminus-jxf,2]=G_inputimage00[ixf,jxf,2];

                        }

                    }// end if totalpix
                } //end loop jxf
            } // end loop pixwin

            //start thread primary engine
            Thread thread1 = new Thread(() =>
            {
                engine00(G_inputimage01, G_unitgrid01, G_finishimage01);  
            }); //end thread1

            Thread thread2 = new Thread(() =>
            {
                engine00(G_inputimage02, G_unitgrid02, G_finishimage02);  
            }); //end thread2

            Thread thread3 = new Thread(() =>
            {
                engine00(G_inputimage03, G_unitgrid03, G_finishimage03);  
            }); //end thread3
            Thread thread4 = new Thread(() =>
            {
                engine00(G_inputimage04, G_unitgrid04, G_finishimage04);  
            }); //end thread4

            Thread thread5 = new Thread(() =>
            {
                engine00(G_inputimage05, G_unitgrid05, G_finishimage05);  
            }); //end thread5
            Thread thread6 = new Thread(() =>
            {
                engine00(G_inputimage06, G_unitgrid06, G_finishimage06);  
            }); //end thread6
            Thread thread7 = new Thread(() =>
            {
                engine00(G_inputimage07, G_unitgrid07, G_finishimage07);  
            }); //end thread7
            Thread thread8 = new Thread(() =>
            {
                engine00(G_inputimage08, G_unitgrid08, G_finishimage08);  
            }); //end thread8
            Thread thread9 = new Thread(() =>
            {
                engine00(G_inputimage09, G_unitgrid09, G_finishimage09);  
            }); //end thread9
            Thread thread10 = new Thread(() =>
            {
                engine00(G_inputimage10, G_unitgrid10, G_finishimage10);  
            }); //end thread10
            Thread thread11 = new Thread(() =>
            {
                engine00(G_inputimage11, G_unitgrid11, G_finishimage11);  
            }); //end thread11
            Thread thread12 = new Thread(() =>
            {
                engine00(G_inputimage12, G_unitgrid12, G_finishimage12);  
            }); //end thread12

            thread1.Priority = ThreadPriority.BelowNormal;
            thread2.Priority = ThreadPriority.BelowNormal;
            thread3.Priority = ThreadPriority.BelowNormal;
            thread4.Priority = ThreadPriority.BelowNormal;
            thread5.Priority = ThreadPriority.BelowNormal;
            thread6.Priority = ThreadPriority.BelowNormal;
            thread7.Priority = ThreadPriority.BelowNormal;
            thread8.Priority = ThreadPriority.BelowNormal;
            thread9.Priority = ThreadPriority.BelowNormal;
            thread10.Priority = ThreadPriority.BelowNormal;
            thread11.Priority = ThreadPriority.BelowNormal;
            thread12.Priority = ThreadPriority.BelowNormal;


            thread1.Start();
            System.Threading.Thread.Sleep(75);
            thread2.Start();
            System.Threading.Thread.Sleep(75);
            thread3.Start();
            System.Threading.Thread.Sleep(75);
            thread4.Start();
            System.Threading.Thread.Sleep(75);
            thread5.Start();
            System.Threading.Thread.Sleep(75);
            thread6.Start();
            System.Threading.Thread.Sleep(75);
            thread7.Start();
            System.Threading.Thread.Sleep(75);
            thread8.Start();
            System.Threading.Thread.Sleep(75);
            thread9.Start();
            System.Threading.Thread.Sleep(75);
            thread10.Start();
            System.Threading.Thread.Sleep(75);
            thread11.Start();
            System.Threading.Thread.Sleep(75);
            thread12.Start();
            System.Threading.Thread.Sleep(75);
            // Waits for all twelve engines before combining.
            thread1.Join();
            thread2.Join();
            thread3.Join();
            thread4.Join();
            thread5.Join();
            thread6.Join();
            thread7.Join();
            thread8.Join();
            thread9.Join();
            thread10.Join();
            thread11.Join();
            thread12.Join();

            // Adds bands 2 to 12 into G_finishimage01, which already holds band 1.
            for (ixf=0;ixf < pixwin;ixf++){
                for (jxf=0;jxf < pixwin;jxf++){
                    G_finishimage01[ixf,jxf,0]=G_finishimage01[ixf,jxf,0]+G_finishimage02[ixf,jxf,0]+G_finishimage03[ixf,jxf,0]+G_finishimage04[ixf,jxf,0]+G_finishimage05[ixf,jxf,0]+G_finishimage06[ixf,jxf,0]+G_finishimage07[ixf,jxf,0]+G_finishimage08[ixf,jxf,0]+G_finishimage09[ixf,jxf,0]+G_finishimage10[ixf,jxf,0]+G_finishimage11[ixf,jxf,0]+G_finishimage12[ixf,jxf,0];
                    G_finishimage01[ixf,jxf,1]=G_finishimage01[ixf,jxf,1]+G_finishimage02[ixf,jxf,1]+G_finishimage03[ixf,jxf,1]+G_finishimage04[ixf,jxf,1]+G_finishimage05[ixf,jxf,1]+G_finishimage06[ixf,jxf,1]+G_finishimage07[ixf,jxf,1]+G_finishimage08[ixf,jxf,1]+G_finishimage09[ixf,jxf,1]+G_finishimage10[ixf,jxf,1]+G_finishimage11[ixf,jxf,1]+G_finishimage12[ixf,jxf,1];
                    G_finishimage01[ixf,jxf,2]=G_finishimage01[ixf,jxf,2]+G_finishimage02[ixf,jxf,2]+G_finishimage03[ixf,jxf,2]+G_finishimage04[ixf,jxf,2]+G_finishimage05[ixf,jxf,2]+G_finishimage06[ixf,jxf,2]+G_finishimage07[ixf,jxf,2]+G_finishimage08[ixf,jxf,2]+G_finishimage09[ixf,jxf,2]+G_finishimage10[ixf,jxf,2]+G_finishimage11[ixf,jxf,2]+G_finishimage12[ixf,jxf,2];
                }
            }
            FieldCalculated=true;
            } //End threaded and combine results
        } // end of procedure 

        // Analyze accumalated magentic field and determine magnitude calcualtions
        // Plot isopotential contour levels in G_contourimage01.

        public static void ContourImage(int numberofcontours, int numberofpixels)
        {
            // Draws contour bands of sqrt(|field|) into G_contourimage01. It widens the tolerance
            // around each level step by step until enough pixels are marked or the tolerance
            // passes 0.25. It then pastes the table-colored input pixels back over the result. It
            // reads G_finishimage01, so the field should be computed first.
            int ixf, jxf, ll, kk;
            // Target number of marked pixels; for example, numberofpixels 5 asks for 50,000.
            int targetpixels=numberofpixels * 10000;


		    // Cleared to black, because marking below only paints pixels that are still black.
		    for (ixf=0;ixf < pixwin;ixf++){
			    for (jxf=0;jxf < pixwin;jxf++){
			        G_contourimage01[ixf,jxf,0]=0;
			        G_contourimage01[ixf,jxf,1]=G_contourimage01[ixf,jxf,0];
			        G_contourimage01[ixf,jxf,2]=G_contourimage01[ixf,jxf,0];
		        } // end for jxf
		    } // end for ixf

            // Builds G_scalarfield and its range once. Later calls reuse them until a clear method
            // resets ScalarFieldCalculated.
            if (! ScalarFieldCalculated){
			    cmax=float.MinValue;
			    cmin=float.MaxValue;
			    for (ixf=0;ixf < pixwin;ixf++) {
				    for (jxf=0;jxf < pixwin;jxf++) {
					    // Taking the square root twice turns the squared magnitude into
					    // sqrt(|field|). Example: field (3, 4, 0) gives 25, then 5, then about
					    // 2.236.
					    G_scalarfield[ixf,jxf]=(float)Math.Sqrt(Math.Sqrt(G_finishimage01[ixf,jxf,0]*G_finishimage01[ixf,jxf,0]+G_finishimage01[ixf,jxf,1]*G_finishimage01[ixf,jxf,1]+G_finishimage01[ixf,jxf,2]*G_finishimage01[ixf,jxf,2]));
					    if (G_scalarfield[ixf,jxf] < cmin) { 
					        cmin=G_scalarfield[ixf,jxf]; 
					    }
					    if (G_scalarfield[ixf,jxf] > cmax) {
					        cmax=G_scalarfield[ixf,jxf];
					    }
				    } // end for jxf
			    } // end for ixf
			    ScalarFieldCalculated=true;
	  	    }
            // Level spacing. Example: cmin 0, cmax 10 and 5 contours give a spacing of 2, so the
            // levels are 0, 2, 4, 6, 8 and 10.
            float deltacmax=(cmax-cmin)/numberofcontours;
            float deltapercent=0;
            int oddeven=-1;
            int totalpix=0;
            // totalpix keeps growing across rounds. The test runs before the step, so the last
            // round can use a tolerance just above 0.25; with steps of 0.02 the rounds use about
            // 0.02, 0.04, …, 0.26.
            while (totalpix < targetpixels && deltapercent < .25f) {
                // With numberofpixels 5 each round widens the relative tolerance by about 0.02. If
                // numberofpixels is 0 the target is 0, so the loop does not run at all.
                deltapercent=deltapercent+.004f*numberofpixels;
              oddeven=-1;
              // numberofcontours+1 levels, cmax included. The channel index cycles 0, 1, 2 with
              // the level, so levels 0, 3, 6… are yellow, levels 1, 4… green and levels 2, 5…
              // cyan.
              for (ll=0;ll < numberofcontours+1;ll++) {
			      ++oddeven;
			      if (oddeven > 2) { oddeven=0; }
	    		  for (ixf=0;ixf < pixwin;ixf++) {
	    		  	  for (jxf=0;jxf < pixwin;jxf++) {
				          // Marks pixels strictly inside (L*(1-d), L*(1+d)) for level value L.
				          // Example: level 4 with d = 0.02 marks values between 3.92 and 4.08. A
				          // level of 0 marks nothing. Pixels already marked by a lower level or an
				          // earlier round keep their color.
				          if ((( G_scalarfield[ixf,jxf] > (cmin+deltacmax*ll)*(1-deltapercent) ) && (G_scalarfield[ixf,jxf] < (cmin+deltacmax*ll)*(1+deltapercent) )  ) && (G_contourimage01[ixf,jxf,0]<1  && G_contourimage01[ixf,jxf,1]<1  && G_contourimage01[ixf,jxf,2]<1)) { 
				              totalpix=totalpix+1;
				              // Channels 0 and 2 also get green, so the three colors in turn are
				              // (255,255,0), (0,255,0) and (0,255,255).
				              G_contourimage01[ixf,jxf,oddeven]=255;
			                  if (oddeven == 0 || oddeven == 2) { 
				                  if (G_contourimage01[ixf,jxf,1] != 255) {
				                    G_contourimage01[ixf,jxf,1]=255;
				                }
			                }
			            }
			          } // end for jxf
		          } // end for ixf
              } // end for ll
          } // end while
         

		   // Set before the input colors are pasted back; ComboPlot checks this flag.
		   IsopotentialsCalculated=true;

		    //Unmask Any Color 
		   for (ixf=0;ixf < pixwin;ixf++){
			    for (jxf=0;jxf < pixwin;jxf++){
			        // Copies each table-colored input pixel over the contour drawing, so the
			        // sources stay visible. Black, white and unmatched pixels keep the contour
			        // colors.
			        if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                        if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)) {
                            for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] & G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                    G_contourimage01[ixf,jxf,0]=G_inputimage00[ixf,jxf,0];
		                            G_contourimage01[ixf,jxf,1]=G_inputimage00[ixf,jxf,1];
		                            G_contourimage01[ixf,jxf,2]=G_inputimage00[ixf,jxf,2];
			                        break;
			                    }
                            }
                        } // end if !255
                    }
		        } // end for jxf
		    } // end for ixf
	        } // End Sub

	            //clear magnetic field array
	    public static void ClearAccumlator() {
		    // Resets every flag and zeroes the field, the scalar field, the input image and all
		    // output images, ready for a new image. cmin and cmax are not reset, but ContourImage
		    // rebuilds them because ScalarFieldCalculated is now false.
		    int ixf, jxf;
		    FieldCalculated=false;
		    IsopotentialsCalculated=false;
	  	    StandardVectorsCalculated=false;
		    ScalarFieldCalculated=false;
		    ComboPlotCalculated=false;
		    for (ixf=0;ixf < pixwin;ixf++){
			    for (jxf=0;jxf < pixwin;jxf++){
                    G_scalarfield[ixf,jxf]=0;
				    G_finishimage01[ixf,jxf,0]=0;
     			    G_finishimage01[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
				    G_finishimage01[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
				    G_contourimage01[ixf,jxf,0]=0;
				    G_contourimage01[ixf,jxf,1]=G_contourimage01[ixf,jxf,0];
				    G_contourimage01[ixf,jxf,2]=G_contourimage01[ixf,jxf,0];

				    // Unlike ClearAccumlatorButNotInput, this also blanks the source image, so a
				    // new image must be loaded before processing.
				    G_inputimage00[ixf,jxf,0]=0;
				    G_inputimage00[ixf,jxf,1]=G_inputimage00[ixf,jxf,0];
				    G_inputimage00[ixf,jxf,2]=G_inputimage00[ixf,jxf,0];

				    G_magimage01[ixf,jxf,0]=0;
				    G_magimage01[ixf,jxf,1]=G_magimage01[ixf,jxf,0];
				    G_magimage01[ixf,jxf,2]=G_magimage01[ixf,jxf,0];

				    G_comboplot01[ixf,jxf,0]=0;
				    G_comboplot01[ixf,jxf,1]=G_comboplot01[ixf,jxf,0];
				    G_comboplot01[ixf,jxf,2]=G_comboplot01[ixf,jxf,0];

				    G_comboplot02[ixf,jxf,0]=0;
				    G_comboplot02[ixf,jxf,1]=G_comboplot02[ixf,jxf,0];
				    G_comboplot02[ixf,jxf,2]=G_comboplot02[ixf,jxf,0];
			    } // end for jxf
	        } // end for ixf
        } // End Sub
	    
	    //clear magnetic field array but not input info
	    public static void ClearAccumlatorButNotInput() {
		    // Same reset as ClearAccumlator except that G_inputimage00 is kept. The field can then
		    // be recomputed from the same image, for example after G_zelta or G_Thickness change.
		    int ixf, jxf;
		    FieldCalculated=false;
		    IsopotentialsCalculated=false;
	  	    StandardVectorsCalculated=false;
		    ScalarFieldCalculated=false;
		    ComboPlotCalculated=false;
		    for (ixf=0;ixf < pixwin;ixf++){
			    for (jxf=0;jxf < pixwin;jxf++){
                    G_scalarfield[ixf,jxf]=0;
				    G_finishimage01[ixf,jxf,0]=0;
     			    G_finishimage01[ixf,jxf,1]=G_finishimage01[ixf,jxf,0];
				    G_finishimage01[ixf,jxf,2]=G_finishimage01[ixf,jxf,0];
				    G_contourimage01[ixf,jxf,0]=0;
				    G_contourimage01[ixf,jxf,1]=G_contourimage01[ixf,jxf,0];
				    G_contourimage01[ixf,jxf,2]=G_contourimage01[ixf,jxf,0];

				    G_magimage01[ixf,jxf,0]=0;
				    G_magimage01[ixf,jxf,1]=G_magimage01[ixf,jxf,0];
				    G_magimage01[ixf,jxf,2]=G_magimage01[ixf,jxf,0];

				    G_comboplot01[ixf,jxf,0]=0;
				    G_comboplot01[ixf,jxf,1]=G_comboplot01[ixf,jxf,0];
				    G_comboplot01[ixf,jxf,2]=G_comboplot01[ixf,jxf,0];

				    G_comboplot02[ixf,jxf,0]=0;
				    G_comboplot02[ixf,jxf,1]=G_comboplot02[ixf,jxf,0];
				    G_comboplot02[ixf,jxf,2]=G_comboplot02[ixf,jxf,0];
			    } // end for jxf
	        } // end for ixf
        } // End Sub
	            
        // Stream vectors: trace field lines from randomly ordered grid points
        public static void StandardVectorsStream(int gridspacing, int lengthofvector)
        {
            // Draws field lines into G_magimage01. From each grid point, visited in random order,
            // it walks forward and backward along the in-plane direction of the field in steps of
            // about 9 pixels. A point is marked only where its 5x5 area is still black, so lines
            // drawn earlier keep later ones from crowding them. Both walks stop at the 10-pixel
            // margin or when both components flip sign. The table-colored input is pasted on top
            // at the end.
            int ixf,jxf,kxf,kk;
            // Inner limit of the 10-pixel margin. Positions 10..1270 keep the 5x5 checks at ±2
            // inside the image.
            int pixwinminus10=pixwin-10;
            float gridfx,gridfy,magcalc;
            int clearcount, signx, signy, lastsignx, lastsigny, iix, jjx, ljx, lix;


  	        // Shuffled row and column indices, so seeds are visited in random order. Which lines
  	        // win contested space differs from run to run.
  	        int[] locarray01=new int[pixwin];
  	        int[] locarray02=new int[pixwin];

  	        // Cleared first, because the clearance checks treat only black pixels as free.
  	        for (jxf=0; jxf < pixwin; jxf++){
    	        for (ixf=0; ixf < pixwin; ixf++){
		            G_magimage01[jxf,ixf,0]=0;
  	                G_magimage01[jxf,ixf,1]=G_magimage01[jxf,ixf,0];
  	                G_magimage01[jxf,ixf,2]=G_magimage01[jxf,ixf,0];
                } // end for ixf
            } // end for jxf
	
		    // Holds the identity order 0..1279 until Shuffle permutes the arrays in place.
		    for (ixf=0;ixf < pixwin;ixf++) {
			    locarray01[ixf]=ixf;
  	            locarray02[ixf]=ixf;
            }
            // Shuffle the arrays
            Shuffle(locarray01);
            Shuffle(locarray02);
	
		    for (jxf=0;jxf < pixwin;jxf++) {
    	        for (ixf=0;ixf < pixwin;ixf++) {
		            // A seed is a point whose shuffled row and column are both multiples of
		            // gridspacing. A gridspacing of 0 makes the % operator throw
		            // DivideByZeroException.
		            if (locarray01[jxf] % gridspacing ==0 && locarray02[ixf] % gridspacing ==0) {
                        iix=locarray01[jxf];
            		    jjx=locarray02[ixf];
            		    // The seed is marked blue only inside the margin and only if its 5x5 area
            		    // is all black. Tracing below starts from the seed either way.
            		    if (  iix <= pixwinminus10 &&  jjx <= pixwinminus10 && iix >= 10 && jjx >= 10) {
        		            clearcount=0;
                            for (lix=-2; lix <3; lix++){
                                for (ljx=-2; ljx <3; ljx++){
                                    if ( G_magimage01[iix+lix,jjx+ljx,0]==0 && G_magimage01[iix+lix,jjx+ljx,1]==0 && G_magimage01[iix+lix,jjx+ljx,2]==0) {
                                        ++clearcount;
                                    }
                                } // End For ljx
                            } // End For lix
                            // All 25 neighbouring pixels must be black before the seed is marked.
                            if ( clearcount == 25) {
           	 	                G_magimage01[iix,jjx,0]=0;
        		                G_magimage01[iix,jjx,1]=0;
        		                G_magimage01[iix,jjx,2]=255;
            		        }
        		        }// end if first check

	                    // lastsign starts at 0, so the reversal test cannot fire on the first
	                    // step. It would need both new signs to be 0, and a zero field never
	                    // moves.
	                    signx=0;
	                    lastsignx=signx;
	                    signy=signx;
	                    lastsigny=signx;
	                    for (kxf=0; kxf < lengthofvector; kxf++){
    		                lastsignx=signx;
    		                lastsigny=signy;

    		                // Reads only channels 0 and 1, so the walk follows the in-plane
    		                // projection of the field.
    		                gridfx=G_finishimage01[iix,jjx,0];
    		                gridfy=G_finishimage01[iix,jjx,1];
    		                magcalc=(float)Math.Sqrt(gridfx*gridfx+gridfy*gridfy);

    		                signx=Math.Sign(gridfx);
    		                signy=Math.Sign(gridfy);

                            // At a zero field the position does not change, so the remaining
                            // iterations do nothing.
                            if (magcalc != 0 ) {

            	                // Moves about 9 pixels along the unit direction, rounded per axis.
            	                // Example: field (3, 4) gives a step of (5, 7).
            	                iix=((int)Math.Round(9*gridfx/magcalc))+iix;
            	                jjx=((int)Math.Round(9*gridfy/magcalc))+jjx;

            	                // Stops at the margin, or when both components changed sign since
            	                // the last step, which marks a reversal. Only one sign changing
            	                // does not stop the walk.
            	                if ( iix > pixwinminus10 || jjx > pixwinminus10 || iix < 10 || jjx < 10 || (signx == -lastsignx && signy == -lastsigny) ) {
            				        break;
        			    	    }

        			            // Forward points are marked red, again only where the 5x5 area is
        			            // all black.
        			            clearcount=0;
                                for (lix=-2; lix <3; lix++){
                                    for (ljx=-2; ljx <3; ljx++){
                                            if ( G_magimage01[iix+lix,jjx+ljx,0]==0 && G_magimage01[iix+lix,jjx+ljx,1]==0 && G_magimage01[iix+lix,jjx+ljx,2]==0) {
                                            ++clearcount;
                                        }
                                    } // End For ljx
                                } // End For lix
                                if ( clearcount == 25) {
           	 		                G_magimage01[iix,jjx,0]=255;
        			                G_magimage01[iix,jjx,1]=0;
        			                G_magimage01[iix,jjx,2]=0;
            			        }
        		            } // end if magcalc
	                    } // end of for loop vector
	                    // ***************************Below is negative vector
        	            iix=locarray01[jxf];
        	            // The backward walk restarts from the seed with the sign history cleared,
        	            // because the forward walk moved iix and jjx.
        	            jjx=locarray02[ixf];
    		            signx=0;
    		            lastsignx=signx;
    		            signy=signx;
    		            lastsigny=signx;

        	            for (kxf=0; kxf <lengthofvector; kxf++){
        	                lastsignx=signx;
        		            lastsigny=signy;

        		            gridfx=G_finishimage01[iix,jjx,0];
        		            gridfy=G_finishimage01[iix,jjx,1];

        		            magcalc=(float)Math.Sqrt(gridfx*gridfx+gridfy*gridfy);
        		            signx=Math.Sign(gridfx);
        		            signy=Math.Sign(gridfy);

        		            if (magcalc != 0) {
        		                // Steps against the field, mirroring the forward walk.
        		                iix=-(int)Math.Round(9*gridfx/magcalc)+iix;
        		                jjx=-(int)Math.Round(9*gridfy/magcalc)+jjx;

           	                    if (iix > pixwinminus10 || jjx > pixwinminus10 || iix < 10 || jjx < 10 || (signx == -lastsignx && signy == -lastsigny)) {
        				            break;
                                }
        			            clearcount=0;
                                for (lix=-2; lix <3; lix++){
                                    for (ljx=-2; ljx <3; ljx++){
                                        if ( G_magimage01[iix+lix,jjx+ljx,0]==0 && G_magimage01[iix+lix,jjx+ljx,1]==0 && G_magimage01[iix+lix,jjx+ljx,2]==0) {
                                            ++clearcount;
                                        }
                                    }
                                }

           	 		            // Backward points are marked blue, like the seed, so the two
           	 		            // directions are told apart by color.
           	 		            if (clearcount == 25) {
           	 			            G_magimage01[iix,jjx,0]=0;
        		  		            G_magimage01[iix,jjx,1]=0;
        			  	            G_magimage01[iix,jjx,2]=255;
            		            }
        		            } // magcalc > 0
	                    } // end for negative vector
                    } // end if on grid
	            } //end for ixf
            } // end for jxf

            
		    // Set before the input colors are pasted back; ComboPlot checks this flag.
		    StandardVectorsCalculated=true;
		    //Unmask Any Color
		    for (jxf=0; jxf < pixwin;jxf++){
		        for (ixf=0; ixf < pixwin; ixf++){
			        // Pastes each table-colored input pixel over the drawing, leaving black, white
			        // and unmatched pixels alone.
			        if ( !(G_inputimage00[jxf,ixf,0]==0 && G_inputimage00[jxf,ixf,1]==0 && G_inputimage00[jxf,ixf,2]==0)) {
                        if (! (G_inputimage00[jxf,ixf,0]==255 && G_inputimage00[jxf,ixf,1]==255 && G_inputimage00[jxf,ixf,2]==255)) {
                            for (kk=0; kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1; kk++){
                                if (G_inputimage00[jxf,ixf,0]==G_colorarray[kk,0] && G_inputimage00[jxf,ixf,1]==G_colorarray[kk,1] && G_inputimage00[jxf,ixf,2]==G_colorarray[kk,2]) {
				                    G_magimage01[jxf,ixf,0]=G_inputimage00[jxf,ixf,0];
		                            G_magimage01[jxf,ixf,1]=G_inputimage00[jxf,ixf,1];
		                            G_magimage01[jxf,ixf,2]=G_inputimage00[jxf,ixf,2];
			                        break;
			                    }
                            }
                        } // end j255
                    }
		        } // end for ixf
		    } // end for jxf
	    }  // end procedure


        // Vectors program original proven code
        public static void StandardVectors(int gridspacing)
        {
            // Draws one straight arrow per grid point into G_magimage01. Each arrow is centred on
            // the point, points along the in-plane field and scales with gridspacing. Its tail
            // half is blue and its head half red. Strokes paint only black pixels, and input
            // colors are pasted back on top at the end.
            int ixf,jxf,kxf,kk,iix,jjx;
            // Base stroke count per arrow; it is scaled by gridspacing/32 below.
            int intspacing=21;
            int pixwinminus10=pixwin-10;
            float gridfx,gridfy,magcalc;

            for (jxf=0; jxf < pixwin;jxf++){
		        for (ixf=0; ixf < pixwin; ixf++){
		            G_magimage01[jxf,ixf,0]=0;
                    G_magimage01[jxf,ixf,1]=G_magimage01[jxf,ixf,0];
                    G_magimage01[jxf,ixf,2]=G_magimage01[jxf,ixf,0];
                } // end for ixf
            } // end for jxf
	
		    // Grid points are those with both indices divisible by gridspacing. A gridspacing of 0
		    // makes % throw.
		    for (jxf=0; jxf <pixwin;jxf++)  {
			    for (ixf=0; ixf < pixwin; ixf++) {
				    if (jxf % gridspacing ==0 && ixf % gridspacing==0) {
				        // Channel 0 follows the first index and channel 1 the second, so the
				        // arrow's x runs along rows here.
				        gridfx=G_finishimage01[jxf,ixf,0];
				        gridfy=G_finishimage01[jxf,ixf,1];

		                magcalc=(float)Math.Sqrt(gridfx*gridfx+gridfy*gridfy);
			            if (magcalc != 0)  {

				            // Half-length is 9 * unit direction * gridspacing/32. With gridspacing
				            // 32 each end is 9 pixels from the point; with 16, 4.5 pixels.
				            float arrowx=9*gridfx/magcalc*.03125f*gridspacing;
				            float arrowy=9*gridfy/magcalc*.03125f*gridspacing;

				            // The tip lies on the field side of the grid point and the tail end
				            // opposite it, so the arrow is centred on the grid point.
				            float alfx1=(arrowx+jxf); float alfy1=(arrowy+ixf); //arrow tip                                
				            float alfx2=(jxf-arrowx); float alfy2=(ixf-arrowy); //arrow end                             

			                // Stroke count after truncation: 21 at gridspacing 32 and 10 at 16.
			                // Below about gridspacing 2 it is 0, so nothing is drawn.
			                int lentax=(int)(intspacing*.03125*gridspacing); //number of lines to draw for the vector           
			                // lentax/2 uses integer division before the float conversion, so 21
			                // strokes give 10.
			                float counter=lentax/2;  
			                // The arrow is skipped entirely unless both ends lie strictly inside
			                // the 10-pixel margin.
			                if (alfx1 >10 && alfx1 < pixwinminus10 && alfy1 >10 && alfy1 < pixwinminus10   &&  alfx2 >10 && alfx2 < pixwinminus10 && alfy2 >10 && alfy2 < pixwinminus10) 
                           {    //kxf is draw step, jjx and iix are current position
				                for (kxf=0;kxf < lentax;kxf++) { 
                                    // kxf = 0 lies on the tail end, and later steps move toward
                                    // the tip, which is never quite reached. Example with 21
                                    // strokes: steps 0..10 are blue and 11..20 red.
                                    jjx=(int)Math.Round(alfx1*kxf/lentax+alfx2*(1-(float)kxf/lentax));
				                    iix=(int)Math.Round(alfy1*kxf/lentax+alfy2*(1-(float)kxf/lentax));
                		        
				                    if (jjx > 10 && jjx < pixwinminus10 && iix > 10 && iix < pixwinminus10)  {
                		                // Blue for the first half and only on black pixels, so
                		                // arrows drawn earlier are never overwritten.
                		                if (G_magimage01[jjx,iix,0]==0 && G_magimage01[jjx,iix,1]==0 && G_magimage01[jjx,iix,2]==0 && kxf <=counter)  //tail blue
           	 			                {  
           	 				                G_magimage01[jjx,iix,2]=255;
					                    }
          			                    // Red for the second half, under the same black-only rule.
          			                    if (G_magimage01[jjx,iix,0]==0 && G_magimage01[jjx,iix,1]==0 && G_magimage01[jjx,iix,2]==0 && kxf > counter)    //head red
           	 			                {
           	 				                G_magimage01[jjx,iix,0]=255;
					                    }
					                } // end if jjx
					            } // end for kxf
				            }  //end if alfx1 <>
				        } // if magcalc > 0
			        } // end if ixf%gridspacing
                } // end for ixf
            } // end for jxf
			// Set before the input colors are pasted back; ComboPlot checks this flag.
			StandardVectorsCalculated=true;

		    //Unmask Any Color
		    for (jxf=0;jxf <pixwin; jxf++){
		        for (ixf=0; ixf< pixwin; ixf++){
			        // Restores each table-colored input pixel over the arrows.
			        if ( !(G_inputimage00[jxf,ixf,0]==0 && G_inputimage00[jxf,ixf,1]==0 && G_inputimage00[jxf,ixf,2]==0)) {  
                        if (! (G_inputimage00[jxf,ixf,0]==255 && G_inputimage00[jxf,ixf,1]==255 && G_inputimage00[jxf,ixf,2]==255)) {
                            for (kk=0; kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1; kk++){
                                if (G_inputimage00[jxf,ixf,0]==G_colorarray[kk,0] && G_inputimage00[jxf,ixf,1]==G_colorarray[kk,1] && G_inputimage00[jxf,ixf,2]==G_colorarray[kk,2]) {
				                    G_magimage01[jxf,ixf,0]=G_inputimage00[jxf,ixf,0];
		                            G_magimage01[jxf,ixf,1]=G_inputimage00[jxf,ixf,1];
		                            G_magimage01[jxf,ixf,2]=G_inputimage00[jxf,ixf,2];
			                        break;
			                    }
                            }
                        } // finish j 255
                    }
		        } // end for ixf
		    } // end for jxf

		} // End subroutine

        // Merge Final Images
        // Overlay IsoPotentials, Vectors and Image
		public static void ComboPlot()
		{
			// Merges the contour and vector drawings into two buffers. Contour pixels, which
			// include the pasted input colors, come first. Vector pixels fill where the contour is
			// black, and the second buffer turns any remaining black to white. It does nothing
			// until both drawings exist.
			int ixf, jxf;
			// Without both flags neither buffer changes and ComboPlotCalculated keeps its value.
			if (IsopotentialsCalculated == true & StandardVectorsCalculated == true) {

				for (jxf=0;jxf < pixwin;jxf++){
				    for (ixf=0;ixf < pixwin;ixf++){
			            G_comboplot01[jxf,ixf,0]=G_contourimage01[jxf,ixf,0];
		                G_comboplot01[jxf,ixf,1]=G_contourimage01[jxf,ixf,1];
		                G_comboplot01[jxf,ixf,2]=G_contourimage01[jxf,ixf,2];

				        // Black means the contour image left this pixel unmarked, so the vector
				        // image shows through here.
				        if (G_comboplot01[jxf,ixf,0]==0 && G_comboplot01[jxf,ixf,1]==0 && G_comboplot01[jxf,ixf,2]==0) {
					        G_comboplot01[jxf,ixf,0]=G_magimage01[jxf,ixf,0];
			                G_comboplot01[jxf,ixf,1]=G_magimage01[jxf,ixf,1];
			                G_comboplot01[jxf,ixf,2]=G_magimage01[jxf,ixf,2];
				        }
			            G_comboplot02[jxf,ixf,0]=G_comboplot01[jxf,ixf,0];
			            G_comboplot02[jxf,ixf,1]=G_comboplot01[jxf,ixf,1];
			            G_comboplot02[jxf,ixf,2]=G_comboplot01[jxf,ixf,2];
				        // Pixels empty in both drawings become white in the second buffer, giving
				        // a white-background version.
				        if (G_comboplot02[jxf,ixf,0]==0 && G_comboplot02[jxf,ixf,1]==0 && G_comboplot02[jxf,ixf,2]==0) {
					        G_comboplot02[jxf,ixf,0]=255;
			                G_comboplot02[jxf,ixf,1]=255;
			                G_comboplot02[jxf,ixf,2]=255;
				        }
				    } // end for ixf
				} // end for jxf


  				// Set only after both buffers are filled.
  				ComboPlotCalculated=true;
			}
// Finished ComboPlot and Merge procedure
		}
		

    // Clean Image
    // Pixels that match no defined color are turned into background,
    // using black or white depending on which one is more common in the image.

    public static void CleanImage(){
        // blackpix counts black pixels and whitepix white ones. The majority decides the
        // replacement background, and a tie goes to white.
        int ixf,jxf,kk;
  	    int totalpix=0;
  	    int whitepix=0;
  	    int blackpix=0;

  	    // The first pass only counts. Pixels are rewritten in the second pass, so the counts
  	    // reflect the original image.
  	    for (ixf=0;ixf< pixwin;ixf++){
    	  	for (jxf=0;jxf < pixwin;jxf++){
        	    if (G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0) {
          		    ++blackpix;
		   	    } // end if 000
		   	    else if (G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255) {
          		    ++whitepix;
        	    } // end if 255                                 
                } // end for jxf 
            } // end for ixf             

	      	for (ixf=0;ixf < pixwin;ixf++){
		  	    for (jxf=0;jxf < pixwin;jxf++){
                    totalpix=0;
        	        // Black and white pixels skip the table test, so they too reach the rewrite
        	        // below. The image ends up with one background color plus the table colors.
        	        if ( !(G_inputimage00[ixf,jxf,0]==0 && G_inputimage00[ixf,jxf,1]==0 && G_inputimage00[ixf,jxf,2]==0)) {
                        if ( !(G_inputimage00[ixf,jxf,0]==255 && G_inputimage00[ixf,jxf,1]==255 && G_inputimage00[ixf,jxf,2]==255)) {
                            for (kk=0;kk < Pic2Mag.G_colorarray.GetUpperBound(0)+1;kk++){
                                if (G_inputimage00[ixf,jxf,0]==G_colorarray[kk,0] && G_inputimage00[ixf,jxf,1]==G_colorarray[kk,1] & G_inputimage00[ixf,jxf,2]==G_colorarray[kk,2]) {
				                    ++totalpix;
			                        break;
                                }
                    	    } // end for kk
                        } // end if !
                    } // end if !
                    if (totalpix==0) {
  	  	                // Black wins only with strictly more pixels, so a tie turns the background
  	  	                // white.
  	  	                if (blackpix > whitepix){ 
		   		            G_inputimage00[ixf,jxf,0]=0;
		         	        G_inputimage00[ixf,jxf,1]=0;
	         		        G_inputimage00[ixf,jxf,2]=0;
		   	            }	   
	         	        else { 
		   		            G_inputimage00[ixf,jxf,0]=255;
		         	        G_inputimage00[ixf,jxf,1]=255;
	         		        G_inputimage00[ixf,jxf,2]=255;
		   	            }
		            } // end if totalpix=0
                } // end for jxf  
            } // end for ixf
        } // end procedure

        // Shuffle the array in place (Fisher-Yates)
        private static void Shuffle<T>(T[] array)
        {
            // Fisher–Yates in place: position i takes a random element from the part not yet
            // fixed, i..n-1, so every order is equally likely.
            int n = array.Length;
            for (int i = 0; i < n; i++)
            {
                // Random.Next(n - i) returns 0..n-i-1, so r stays in i..n-1; on the last pass r
                // equals i.
                int r = i + _random.Next(n - i);
                T t = array[r];
                array[r] = array[i];
                array[i] = t;
            }
        }
        /// <summary>
        /// Created once, with the default seed, and shared by every Shuffle call. Stream plots
        /// therefore change from run to run.
        /// </summary>
        private static Random _random = new Random();
        
    } // end of class
} // end of namespace
