using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Data.SqlClient;
using System.Linq;

namespace SamplePoint
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>

	public partial class Form1 : System.Windows.Forms.Form
	{
		public int NoProc=1;
		/// <summary>
		/// Sized by the constant maxMeas, so it holds 250 entries with indexes 0 to 249. A const is
		/// fixed at compile time, so declaring maxMeas below this line still works.
		/// </summary>
		public MData[] Meas=new MData[maxMeas];
		private const int maxMeas=250;
		private const int DBLimit=50;
		public const int Y00=332;
		public const int Y01=132;
		public const int X00=300;
		public const int X01=600;
		private const int MaxZ=100;
		private bool first=true;
		private const bool OK=true;
		private const int delay=0;
		public int Hmax=614;
		public int Wmax=924;
		private int P=-1;
        /// <summary>
        /// Each array has 201 slots, indexes 0 to 200. xPoint and yPoint are the same length, so
        /// one point index fits both arrays.
        /// </summary>
        private int[] xPoint = new int[201];
        private int[] yPoint = new int[201];
        /// <summary>
        /// One Random is created per form and reused. On .NET Framework, new instances made in
        /// quick succession are seeded from the clock and can repeat the same sequence.
        /// </summary>
        private System.Random r = new System.Random();

        private System.Windows.Forms.Button btnLines;
        private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.PictureBox pbox;

        private System.Windows.Forms.Label lblImage;
		private System.Windows.Forms.Label lblKEY;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem10;
        public System.Windows.Forms.TextBox txtComment;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem PreloadON;
		private System.Windows.Forms.MenuItem preLoadOFF;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtZoom;
        private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtPoint;
		private System.Windows.Forms.Button btnBegin;
		private System.Windows.Forms.Button btnFit;
		private System.Windows.Forms.Button btnGrass;
		private System.Windows.Forms.Button btnForb;
		private System.Windows.Forms.Button btnShrub;
		private System.Windows.Forms.Button btnCactus;
		private System.Windows.Forms.Button btnLitter;
		private System.Windows.Forms.Button btnSoil;
		private System.Windows.Forms.Button btnRock;
		private System.Windows.Forms.Button btnOther;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.TextBox txtOut;
        private System.Windows.Forms.TextBox txtOut2;

        private MenuItem menuItem6;
        private MenuItem mnu25;
        private MenuItem mnu64;
        private MenuItem mnu100;
        private MenuItem mnu144;
        private MenuItem mnu225;
        private CheckBox chkBlock;
        private System.Windows.Forms.MenuItem mnuStats;
        private ProgressBar pbOut;
        private Label lblPrg;
        private Button btnRestart;
        private TextBox txtPT;
        private MenuItem menuItem8;
        private MenuItem mnuCreate;
        private MenuItem mnuLoadDefault;
        private MenuItem munLoadCustom;
        private MenuItem MakeDB;
        private Button btn9;
        private Button btn10;
        private Button btn11;
        private Button btn12;
        private Button btn13;
        private Button btn14;
        private Button btn15;
        private Button btn16;
        private Button btn17;
        private Button btn19;
        private Button btn18;
        private Button btn23;
        private Button btn22;
        private Button btn21;
        private Button btn20;
        private Button btn30;
        private Button btn29;
        private Button btn28;
        private Button btn27;
        private Button btn26;
        private Button btn25;
        private Button btn24;
        /// <summary>
        /// This static field is shared by every Form1 instance. It is a separate field from the
        /// instance field key_count.
        /// </summary>
        public static int keycount;
        private MenuItem mnuRandom;
        private Button Lighten;
        private Button Darken;
        private Button Restore;
        private MenuItem mnuSanpZoom;
        private MenuItem mnuSNAP_ON;
        private MenuItem mnuSNAP_OFF;
        private Button btnRotate;
        private Button btnMoreContrast;
        private Button btnLessContrast;
        private MenuItem menuItem9;
        private PictureBox pbox2;
        private MenuItem muZoomAdder;
        private MenuItem mnu0;
        private MenuItem mnu2;
        private MenuItem mnu4;
        private MenuItem mnu6;
        private MenuItem mnu8;
        private MenuItem menuItem12;
        private MenuItem mnuDualOn;
        private MenuItem mnuDualOff;
        private MenuItem mnun8;
        private MenuItem mnun6;
        private MenuItem mnun4;
        private MenuItem mnun2;
        private MenuItem mnuTracker;
        private Button btnExit;
        private GroupBox groupBox1;
        private RadioButton rbTrain;
        private RadioButton rbClassify;
        private RichTextBox txtError;
        private MenuItem menuItem11;
        private MenuItem menuItem13;
        private int Errorcount;
        private Button btnSaveResults;
        private MenuItem menuItem15;
        private MenuItem mnuBlue;
        private MenuItem mnuRed;
        private MenuItem mnuBrightGreen;
        private MenuItem mnuTeal;
        private MenuItem muCkUpdate;
        private GroupBox gb2;
        private RadioButton rbCurImage;
        private RadioButton rbDBase;
        private Button btnComment;
        private CheckBox ckMulti;
        private MenuItem mnu36;
        private MenuItem mnu49;
        private MenuItem mnu81;
        private MenuItem menuItem16;
        private System.ComponentModel.IContainer components;
        private bool RANDOM;
        private string CurrentVersion;
        private string VersionDate;
        private int Iversion;
        private char[] ShortCut;

        public int NoInMeas;
        //Actual points
         public static int x1;
         public static int x2;
        public static int y1;
        public static int y2;
        public static int H;
         public static int W;
        public Bitmap CUR_IMAGE;
        public Bitmap NEXT_IMAGE;
        public Bitmap BIG_CUR_IMAGE;
        public Bitmap NEXT_BIG_CUR_IMAGE;
        public string NEXT_IMAGELB;
        public string CUR_IMAGE_PATH;       
        public bool alive;
        public double CUR_SCALE;        
        public int NEXT_W;
        public int NEXT_H;
        public Thread next;
        public bool PreLoad;

        private bool crossON;
        private bool BEGIN = false;
        private bool BEGIN2 = false;

        private static int Xmax;
        private static int Ymax;

        private static int XZ1;
        private static int YZ1;
        private static int XZ2;
        private static int YZ2;

        private static int XC;
        private static int YC;
        private int ZX;
        private int ZY;

        private int key_count = 0;

        public Color INACTIVECOLOR = Color.Yellow;
        public Color ACTIVECOLOR = Color.Red;

        /// <summary>
        /// These are static like the coordinates above. Any code that reads k, dist or the shared
        /// bitmaps sees whatever the last writer left.
        /// </summary>
        public static double k;
		public static double dist;
		private static double npscale;
        public static System.Drawing.Graphics PIX;
		public static Bitmap destmap;
        public static Bitmap destmap2;
        public static Bitmap bob;
		
		private string ImageName;
		private string ExcelName;

		/// <summary>
		/// There is one shared db for the whole process, not one per form.
		/// </summary>
		public static DBExcel db;
		private System.Data.Common.DbDataReader dtr;

		public static double KEY;
		public static double LASTKEY;
		public static double NEXT_KEY;
        public static string init_Path;
        public static state STATE;
        public static load_state lstate;
		public bool SNAPZOOM;
		private System.Net.IPEndPoint endpt;
		private System.Net.Sockets.Socket sock;
		private bool SPTRACK;
        private int[] TrainError;
        private int[] TrainCorrect;
		public static string tmpComment;
        public static string[] DB;

        public static string errorMsg;
        public static int WIDTH;
        public static int HEIGHT;
        public bool CDone;
        public enum state { NONE, BLENT, IDLE, NO_IMAGE, IMAGE_LOADED, MEAS_MADE, NO_DATABASE = IDLE, NO_WORK = IDLE };
        public enum load_state { NONE, NEW, CUR_NEXT, NEXT_CUR, BOTH, NOT_LOADED, LOADING, LOADED };

        public ArrayList ErrorList;
        public errors errorType;
        /// <summary>
        /// One training mistake: the expert's class and the trainee's class.
        /// </summary>
        public struct errors { public string dbClass; public string uClass; }
        public static int gridsize;
        public enum q { Code, Unknown, Res }
        private bool ROK;
        private Color[] colorTable;

        private int ZOOM;
        private double scale;
        private double pscale;
        private double nextscale;
        private bool is_zoomed;
        private bool btnNextRunning;
        private int ROTATE;
        private int ZDIFF = 0;
        /// <summary>
        /// Grid divisions: points sit at i*W/N for i in 1..N-1. 11 is the 100-point grid.
        /// </summary>
        private int N = 11;
        public static bool KEY_is_STR;
        public static int SNAPVALUE = 8;
        /// <summary>
        /// Class button names, read as btn[1..30] and by getIndex as btn[1..31].
        /// </summary>
        public static string[] btn = Enumerable.Repeat("", 32).ToArray();
        public static double[] Average = new double[31];
        public static double[] Stdv = new double[31];
        public static string LOADTHISFILE = "";
        public static bool IGNORE;
        public static bool error;
        public static int RandNum;
        public static double mindist;

		/// <summary>
		/// Field initializers such as Meas, xPoint and r run before this body. They already exist
		/// when InitializeComponent builds the controls.
		/// </summary>
		public Form1()
		{
            InitializeComponent();
		}

		/// <summary>
		/// Owned components are released only when disposing is true. On the finalizer path the
		/// managed objects they hold may already have been finalized. The base class is disposed
		/// last, after this form's own resources.
		/// </summary>
		/// <summary>
		/// Keeps the colour of the full-size image at every sample point, indexed like getStr
		/// and ColorCross. The crosses leave the centre pixel untouched.
		/// </summary>
		private void setColorTable()
		{
			int count = RANDOM ? N : (N - 1) * (N - 1);
			double ratio = (double)BIG_CUR_IMAGE.Width / (double)pbox.Width;
			colorTable = new Color[count];
			for (int p = 0; p < count; p++)
			{
				int x = RANDOM ? xPoint[p] : xPoint[p / (N - 1)];
				int y = RANDOM ? yPoint[p] : yPoint[p % (N - 1)];
				colorTable[p] = BIG_CUR_IMAGE.GetPixel((int)(x * ratio), (int)(y * ratio));
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
