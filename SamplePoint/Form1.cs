/*
 * Holds the state and the designer-built layout of a window that shows an image in a picture box,
 * marks sample points on it and offers a column of class buttons, menus and image-adjustment
 * buttons. InitializeComponent creates the controls, sets their place and text, and wires clicks,
 * focus changes, mouse and key events to the form's handlers. Those handlers share the many
 * instance and static fields declared here rather than passing values between them. setColorTable
 * reads the full-size image at the display-space points in xPoint and yPoint, so those arrays, N,
 * RANDOM, BIG_CUR_IMAGE and pbox must be set before it runs.
 */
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
		/// Fixed at maxMeas (250) slots when the form is built; a const may be read in a field
		/// initializer even though it is declared below. Elements start as the default of MData
		/// until filled.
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
        /// Display-space sample coordinates, 201 slots each. In grid mode setColorTable reads only
        /// the first N-1 entries of each array, one per column or row. In random mode it reads the
        /// first N entries of both arrays as N separate points.
        /// </summary>
        private int[] xPoint = new int[201];
        private int[] yPoint = new int[201];
        /// <summary>
        /// One generator kept for the form's lifetime rather than made per call.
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
        private MenuItem mnuLoadCustom;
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
        public static int keycount;
        private MenuItem mnuRandom;
        private Button Lighten;
        private Button Darken;
        private Button Restore;
        private MenuItem mnuSnapZoom;
        private MenuItem mnuSNAP_ON;
        private MenuItem mnuSNAP_OFF;
        private Button btnRotate;
        private Button btnMoreContrast;
        private Button btnLessContrast;
        private MenuItem menuItem9;
        private PictureBox pbox2;
        private MenuItem mnuZoomAdder;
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
        private MenuItem mnuCkUpdate;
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
        /// <summary>
        /// Chooses how setColorTable counts and indexes points: true means N free points, false
        /// means an (N-1) by (N-1) grid.
        /// </summary>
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

        /// <summary>
        /// Instance counter, separate from the static keycount above.
        /// </summary>
        private int key_count = 0;

        public Color INACTIVECOLOR = Color.Yellow;
        public Color ACTIVECOLOR = Color.Red;

        /// <summary>
        /// Static fields are shared by every Form1 instance, not owned by one window.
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

		public static DBExcel db;
		/// <summary>
		/// Typed as the common base DbDataReader, so it can hold a reader from either the OleDb or
		/// the SqlClient provider imported above.
		/// </summary>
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
        /// <summary>
        /// NO_DATABASE and NO_WORK have the same value as IDLE, so comparisons cannot tell the
        /// three apart, and a switch may hold a case label for only one of them.
        /// </summary>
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
        /// <summary>
        /// Rebuilt as a new array by each setColorTable call, with one entry per sample point in
        /// the order that method uses.
        /// </summary>
        private Color[] colorTable;

        private int ZOOM;
        private double scale;
        private double pscale;
        private double nextscale;
        private bool is_zoomed;
        private bool btnNextRunning;
        private int ROTATE;
        /// <summary>
        /// Starts at 0, matching the Zoom Adder item mnu0 that the designer marks checked.
        /// </summary>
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
        /// <summary>
        /// Hold 31 entries, indices 0 to 30, against 32 in btn.
        /// </summary>
        public static double[] Average = new double[31];
        public static double[] Stdv = new double[31];
        public static string LOADTHISFILE = "";
        public static bool IGNORE;
        public static bool error;
        public static int RandNum;
        public static double mindist;

		/// <summary>
		/// Only builds the controls; image, grid and database fields stay at their declared
		/// defaults here.
		/// </summary>
		public Form1()
		{
            InitializeComponent();
		}

		/// <summary>
		/// Keeps the colour of the full-size image at every sample point, indexed like getStr
		/// and ColorCross. The crosses leave the centre pixel untouched.
		/// </summary>
		private void setColorTable()
		{
			// Grid mode uses the interior lines only: with N = 11 there are 10 columns by 10 rows,
			// giving 100 points, while random mode takes exactly N points.
			int count = RANDOM ? N : (N - 1) * (N - 1);
			// Width ratio between the full-size bitmap and the picture box, applied to both axes.
			// For example, a 3540-pixel-wide image in the 1180-wide box gives 3.0, so display
			// point (118, 90) reads pixel (354, 270).
			double ratio = (double)BIG_CUR_IMAGE.Width / (double)pbox.Width;
			colorTable = new Color[count];
			for (int p = 0; p < count; p++)
			{
				// Grid points walk columns in the outer order. With N = 11, p = 13 gives column
				// index 13/10 = 1 and row index 13%10 = 3, so the ten points of one column sit at
				// consecutive p.
				int x = RANDOM ? xPoint[p] : xPoint[p / (N - 1)];
				int y = RANDOM ? yPoint[p] : yPoint[p % (N - 1)];
				// The cast truncates toward zero, so with ratio 2.5 x = 7 maps to pixel 17, not
				// 18. GetPixel throws when the scaled point falls outside the bitmap.
				colorTable[p] = BIG_CUR_IMAGE.GetPixel((int)(x * ratio), (int)(y * ratio));
			}
		}

		/// <summary>
		/// Disposing the container releases the components registered with it, such as mainMenu1,
		/// before the base form disposes its controls.
		/// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pbox = new System.Windows.Forms.PictureBox();
			this.pbox2 = new System.Windows.Forms.PictureBox();
			this.txtError = new System.Windows.Forms.RichTextBox();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnBegin = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnFit = new System.Windows.Forms.Button();
			this.btnLines = new System.Windows.Forms.Button();
			this.btnRestart = new System.Windows.Forms.Button();
			this.txtPT = new System.Windows.Forms.TextBox();
			this.btnRotate = new System.Windows.Forms.Button();
			this.Lighten = new System.Windows.Forms.Button();
			this.Darken = new System.Windows.Forms.Button();
			this.Restore = new System.Windows.Forms.Button();
			this.btnMoreContrast = new System.Windows.Forms.Button();
			this.btnLessContrast = new System.Windows.Forms.Button();
			this.btnComment = new System.Windows.Forms.Button();
			this.btnSaveResults = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.lblKEY = new System.Windows.Forms.Label();
			this.lblImage = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPoint = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtZoom = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtComment = new System.Windows.Forms.TextBox();
			this.txtOut = new System.Windows.Forms.TextBox();
			this.txtOut2 = new System.Windows.Forms.TextBox();
			this.pbOut = new System.Windows.Forms.ProgressBar();
			this.lblPrg = new System.Windows.Forms.Label();
			this.btnGrass = new System.Windows.Forms.Button();
			this.btnForb = new System.Windows.Forms.Button();
			this.btnShrub = new System.Windows.Forms.Button();
			this.btnCactus = new System.Windows.Forms.Button();
			this.btnLitter = new System.Windows.Forms.Button();
			this.btnSoil = new System.Windows.Forms.Button();
			this.btnRock = new System.Windows.Forms.Button();
			this.btnOther = new System.Windows.Forms.Button();
			this.btn9 = new System.Windows.Forms.Button();
			this.btn10 = new System.Windows.Forms.Button();
			this.btn11 = new System.Windows.Forms.Button();
			this.btn12 = new System.Windows.Forms.Button();
			this.btn13 = new System.Windows.Forms.Button();
			this.btn14 = new System.Windows.Forms.Button();
			this.btn15 = new System.Windows.Forms.Button();
			this.btn16 = new System.Windows.Forms.Button();
			this.btn17 = new System.Windows.Forms.Button();
			this.btn18 = new System.Windows.Forms.Button();
			this.btn19 = new System.Windows.Forms.Button();
			this.btn20 = new System.Windows.Forms.Button();
			this.btn21 = new System.Windows.Forms.Button();
			this.btn22 = new System.Windows.Forms.Button();
			this.btn23 = new System.Windows.Forms.Button();
			this.btn24 = new System.Windows.Forms.Button();
			this.btn25 = new System.Windows.Forms.Button();
			this.btn26 = new System.Windows.Forms.Button();
			this.btn27 = new System.Windows.Forms.Button();
			this.btn28 = new System.Windows.Forms.Button();
			this.btn29 = new System.Windows.Forms.Button();
			this.btn30 = new System.Windows.Forms.Button();
			this.rbTrain = new System.Windows.Forms.RadioButton();
			this.rbClassify = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbCurImage = new System.Windows.Forms.RadioButton();
			this.rbDBase = new System.Windows.Forms.RadioButton();
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.chkBlock = new System.Windows.Forms.CheckBox();
			this.ckMulti = new System.Windows.Forms.CheckBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.MakeDB = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mnuStats = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.PreloadON = new System.Windows.Forms.MenuItem();
			this.preLoadOFF = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnu25 = new System.Windows.Forms.MenuItem();
			this.mnu36 = new System.Windows.Forms.MenuItem();
			this.mnu49 = new System.Windows.Forms.MenuItem();
			this.mnu64 = new System.Windows.Forms.MenuItem();
			this.mnu81 = new System.Windows.Forms.MenuItem();
			this.mnu100 = new System.Windows.Forms.MenuItem();
			this.mnu144 = new System.Windows.Forms.MenuItem();
			this.mnu225 = new System.Windows.Forms.MenuItem();
			this.mnuRandom = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.mnuCreate = new System.Windows.Forms.MenuItem();
			this.mnuLoadCustom = new System.Windows.Forms.MenuItem();
			this.mnuLoadDefault = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.mnuSnapZoom = new System.Windows.Forms.MenuItem();
			this.mnuSNAP_ON = new System.Windows.Forms.MenuItem();
			this.mnuSNAP_OFF = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.mnuDualOn = new System.Windows.Forms.MenuItem();
			this.mnuDualOff = new System.Windows.Forms.MenuItem();
			this.mnuZoomAdder = new System.Windows.Forms.MenuItem();
			this.mnun8 = new System.Windows.Forms.MenuItem();
			this.mnun6 = new System.Windows.Forms.MenuItem();
			this.mnun4 = new System.Windows.Forms.MenuItem();
			this.mnun2 = new System.Windows.Forms.MenuItem();
			this.mnu0 = new System.Windows.Forms.MenuItem();
			this.mnu2 = new System.Windows.Forms.MenuItem();
			this.mnu4 = new System.Windows.Forms.MenuItem();
			this.mnu6 = new System.Windows.Forms.MenuItem();
			this.mnu8 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.mnuRed = new System.Windows.Forms.MenuItem();
			this.mnuTeal = new System.Windows.Forms.MenuItem();
			this.mnuBrightGreen = new System.Windows.Forms.MenuItem();
			this.mnuBlue = new System.Windows.Forms.MenuItem();
			this.mnuTracker = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mnuCkUpdate = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.pbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbox2)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.gb2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pbox
			// 
			this.pbox.Location = new System.Drawing.Point(0, 0);
			this.pbox.Name = "pbox";
			this.pbox.Size = new System.Drawing.Size(1180, 899);
			this.pbox.TabIndex = 0;
			this.pbox.TabStop = false;
			this.pbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.pbox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.pbox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
			// 
			// pbox2
			// 
			this.pbox2.Location = new System.Drawing.Point(1280, 0);
			this.pbox2.Name = "pbox2";
			this.pbox2.Size = new System.Drawing.Size(1180, 899);
			this.pbox2.TabIndex = 1;
			this.pbox2.TabStop = false;
			this.pbox2.Visible = false;
			// 
			// txtError
			// 
			this.txtError.Location = new System.Drawing.Point(8, 8);
			this.txtError.Name = "txtError";
			this.txtError.Size = new System.Drawing.Size(700, 600);
			this.txtError.TabIndex = 2;
			this.txtError.Text = "";
			this.txtError.Visible = false;
			// 
			// btnNext
			// 
			this.btnNext.BackColor = System.Drawing.Color.PapayaWhip;
			this.btnNext.Location = new System.Drawing.Point(4, 903);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(72, 28);
			this.btnNext.TabIndex = 3;
			this.btnNext.Text = "Next Image";
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnBegin
			// 
			this.btnBegin.Location = new System.Drawing.Point(78, 903);
			this.btnBegin.Name = "btnBegin";
			this.btnBegin.Size = new System.Drawing.Size(72, 28);
			this.btnBegin.TabIndex = 4;
			this.btnBegin.Text = "Begin";
			this.btnBegin.UseVisualStyleBackColor = true;
			this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(152, 903);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(72, 28);
			this.btnBack.TabIndex = 5;
			this.btnBack.Text = "Back";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnFit
			// 
			this.btnFit.Location = new System.Drawing.Point(226, 903);
			this.btnFit.Name = "btnFit";
			this.btnFit.Size = new System.Drawing.Size(72, 28);
			this.btnFit.TabIndex = 6;
			this.btnFit.Text = "Fit";
			this.btnFit.UseVisualStyleBackColor = true;
			this.btnFit.Click += new System.EventHandler(this.btnFit_Click);
			// 
			// btnLines
			// 
			this.btnLines.Location = new System.Drawing.Point(300, 903);
			this.btnLines.Name = "btnLines";
			this.btnLines.Size = new System.Drawing.Size(72, 28);
			this.btnLines.TabIndex = 7;
			this.btnLines.Text = "Lines";
			this.btnLines.UseVisualStyleBackColor = true;
			this.btnLines.Click += new System.EventHandler(this.btnLines_Click);
			// 
			// btnRestart
			// 
			this.btnRestart.Location = new System.Drawing.Point(374, 903);
			this.btnRestart.Name = "btnRestart";
			this.btnRestart.Size = new System.Drawing.Size(72, 28);
			this.btnRestart.TabIndex = 8;
			this.btnRestart.Text = "Restart";
			this.btnRestart.UseVisualStyleBackColor = true;
			this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
			// 
			// txtPT
			// 
			this.txtPT.Location = new System.Drawing.Point(448, 907);
			this.txtPT.Name = "txtPT";
			this.txtPT.Size = new System.Drawing.Size(36, 20);
			this.txtPT.TabIndex = 9;
			this.txtPT.GotFocus += new System.EventHandler(this.txtPT_GotFocus);
			this.txtPT.LostFocus += new System.EventHandler(this.txtPT_LostFocus);
			// 
			// btnRotate
			// 
			this.btnRotate.Location = new System.Drawing.Point(488, 903);
			this.btnRotate.Name = "btnRotate";
			this.btnRotate.Size = new System.Drawing.Size(72, 28);
			this.btnRotate.TabIndex = 10;
			this.btnRotate.Text = "Rotate";
			this.btnRotate.UseVisualStyleBackColor = true;
			this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
			// 
			// Lighten
			// 
			this.Lighten.Location = new System.Drawing.Point(562, 903);
			this.Lighten.Name = "Lighten";
			this.Lighten.Size = new System.Drawing.Size(72, 28);
			this.Lighten.TabIndex = 11;
			this.Lighten.Text = "Lighten";
			this.Lighten.UseVisualStyleBackColor = true;
			this.Lighten.Click += new System.EventHandler(this.Lighten_Click);
			// 
			// Darken
			// 
			this.Darken.Location = new System.Drawing.Point(636, 903);
			this.Darken.Name = "Darken";
			this.Darken.Size = new System.Drawing.Size(72, 28);
			this.Darken.TabIndex = 12;
			this.Darken.Text = "Darken";
			this.Darken.UseVisualStyleBackColor = true;
			this.Darken.Click += new System.EventHandler(this.Darken_Click);
			// 
			// Restore
			// 
			this.Restore.Location = new System.Drawing.Point(710, 903);
			this.Restore.Name = "Restore";
			this.Restore.Size = new System.Drawing.Size(72, 28);
			this.Restore.TabIndex = 13;
			this.Restore.Text = "Restore";
			this.Restore.UseVisualStyleBackColor = true;
			this.Restore.Click += new System.EventHandler(this.Restore_Click);
			// 
			// btnMoreContrast
			// 
			this.btnMoreContrast.Location = new System.Drawing.Point(784, 903);
			this.btnMoreContrast.Name = "btnMoreContrast";
			this.btnMoreContrast.Size = new System.Drawing.Size(72, 28);
			this.btnMoreContrast.TabIndex = 14;
			this.btnMoreContrast.Text = "+ Contrast";
			this.btnMoreContrast.UseVisualStyleBackColor = true;
			this.btnMoreContrast.Click += new System.EventHandler(this.moreContrast_Click_1);
			// 
			// btnLessContrast
			// 
			this.btnLessContrast.Location = new System.Drawing.Point(858, 903);
			this.btnLessContrast.Name = "btnLessContrast";
			this.btnLessContrast.Size = new System.Drawing.Size(72, 28);
			this.btnLessContrast.TabIndex = 15;
			this.btnLessContrast.Text = "- Contrast";
			this.btnLessContrast.UseVisualStyleBackColor = true;
			this.btnLessContrast.Click += new System.EventHandler(this.btnLessContrast_Click);
			// 
			// btnComment
			// 
			this.btnComment.Location = new System.Drawing.Point(932, 903);
			this.btnComment.Name = "btnComment";
			this.btnComment.Size = new System.Drawing.Size(72, 28);
			this.btnComment.TabIndex = 16;
			this.btnComment.Text = "Comment";
			this.btnComment.UseVisualStyleBackColor = true;
			this.btnComment.Click += new System.EventHandler(this.btnComment_Click);
			// 
			// btnSaveResults
			// 
			this.btnSaveResults.Location = new System.Drawing.Point(1006, 903);
			this.btnSaveResults.Name = "btnSaveResults";
			this.btnSaveResults.Size = new System.Drawing.Size(72, 28);
			this.btnSaveResults.TabIndex = 17;
			this.btnSaveResults.Text = "Save Results";
			this.btnSaveResults.UseVisualStyleBackColor = true;
			this.btnSaveResults.Visible = false;
			this.btnSaveResults.Click += new System.EventHandler(this.btnSaveResults_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(1080, 903);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(72, 28);
			this.btnExit.TabIndex = 18;
			this.btnExit.Text = "Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click_1);
			// 
			// lblKEY
			// 
			this.lblKEY.Location = new System.Drawing.Point(4, 941);
			this.lblKEY.Name = "lblKEY";
			this.lblKEY.Size = new System.Drawing.Size(80, 16);
			this.lblKEY.TabIndex = 19;
			this.lblKEY.Text = "KEY";
			// 
			// lblImage
			// 
			this.lblImage.Location = new System.Drawing.Point(88, 941);
			this.lblImage.Name = "lblImage";
			this.lblImage.Size = new System.Drawing.Size(452, 16);
			this.lblImage.TabIndex = 20;
			this.lblImage.Text = "Image Path";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(544, 941);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 16);
			this.label2.TabIndex = 21;
			this.label2.Text = "Point";
			// 
			// txtPoint
			// 
			this.txtPoint.Location = new System.Drawing.Point(582, 938);
			this.txtPoint.Name = "txtPoint";
			this.txtPoint.Size = new System.Drawing.Size(40, 20);
			this.txtPoint.TabIndex = 22;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(628, 941);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(36, 16);
			this.label14.TabIndex = 23;
			this.label14.Text = "Zoom";
			// 
			// txtZoom
			// 
			this.txtZoom.Location = new System.Drawing.Point(666, 938);
			this.txtZoom.Name = "txtZoom";
			this.txtZoom.Size = new System.Drawing.Size(36, 20);
			this.txtZoom.TabIndex = 24;
			this.txtZoom.Text = "8";
			this.txtZoom.GotFocus += new System.EventHandler(this.txtZoom_GotFocus);
			this.txtZoom.LostFocus += new System.EventHandler(this.txtZoom_LostFocus);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(708, 941);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 16);
			this.label9.TabIndex = 25;
			this.label9.Text = "Comment";
			// 
			// txtComment
			// 
			this.txtComment.Location = new System.Drawing.Point(770, 938);
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(244, 20);
			this.txtComment.TabIndex = 26;
			this.txtComment.TextChanged += new System.EventHandler(this.txtComment_TextChanged);
			// 
			// txtOut
			// 
			this.txtOut.Location = new System.Drawing.Point(1020, 938);
			this.txtOut.Name = "txtOut";
			this.txtOut.Size = new System.Drawing.Size(76, 20);
			this.txtOut.TabIndex = 27;
			// 
			// txtOut2
			// 
			this.txtOut2.Location = new System.Drawing.Point(1100, 938);
			this.txtOut2.Name = "txtOut2";
			this.txtOut2.Size = new System.Drawing.Size(76, 20);
			this.txtOut2.TabIndex = 28;
			// 
			// pbOut
			// 
			this.pbOut.Location = new System.Drawing.Point(4, 962);
			this.pbOut.Name = "pbOut";
			this.pbOut.Size = new System.Drawing.Size(400, 18);
			this.pbOut.TabIndex = 29;
			this.pbOut.Visible = false;
			// 
			// lblPrg
			// 
			this.lblPrg.Location = new System.Drawing.Point(410, 964);
			this.lblPrg.Name = "lblPrg";
			this.lblPrg.Size = new System.Drawing.Size(200, 16);
			this.lblPrg.TabIndex = 30;
			this.lblPrg.Text = "Working, please wait...";
			this.lblPrg.Visible = false;
			// 
			// btnGrass
			// 
			this.btnGrass.BackColor = System.Drawing.Color.Tan;
			this.btnGrass.Location = new System.Drawing.Point(1182, 0);
			this.btnGrass.Name = "btnGrass";
			this.btnGrass.Size = new System.Drawing.Size(92, 25);
			this.btnGrass.TabIndex = 31;
			this.btnGrass.Text = "Grass";
			this.btnGrass.UseVisualStyleBackColor = false;
			this.btnGrass.Click += new System.EventHandler(this.btnGrass_Click);
			// 
			// btnForb
			// 
			this.btnForb.BackColor = System.Drawing.Color.Tan;
			this.btnForb.Location = new System.Drawing.Point(1182, 27);
			this.btnForb.Name = "btnForb";
			this.btnForb.Size = new System.Drawing.Size(92, 25);
			this.btnForb.TabIndex = 32;
			this.btnForb.Text = "Forb";
			this.btnForb.UseVisualStyleBackColor = false;
			this.btnForb.Click += new System.EventHandler(this.btnForb_Click);
			// 
			// btnShrub
			// 
			this.btnShrub.BackColor = System.Drawing.Color.Tan;
			this.btnShrub.Location = new System.Drawing.Point(1182, 54);
			this.btnShrub.Name = "btnShrub";
			this.btnShrub.Size = new System.Drawing.Size(92, 25);
			this.btnShrub.TabIndex = 33;
			this.btnShrub.Text = "Shrub";
			this.btnShrub.UseVisualStyleBackColor = false;
			this.btnShrub.Click += new System.EventHandler(this.btnShrub_Click);
			// 
			// btnCactus
			// 
			this.btnCactus.BackColor = System.Drawing.Color.Tan;
			this.btnCactus.Location = new System.Drawing.Point(1182, 81);
			this.btnCactus.Name = "btnCactus";
			this.btnCactus.Size = new System.Drawing.Size(92, 25);
			this.btnCactus.TabIndex = 34;
			this.btnCactus.Text = "Cactus";
			this.btnCactus.UseVisualStyleBackColor = false;
			this.btnCactus.Click += new System.EventHandler(this.btnCactus_Click);
			// 
			// btnLitter
			// 
			this.btnLitter.BackColor = System.Drawing.Color.Tan;
			this.btnLitter.Location = new System.Drawing.Point(1182, 108);
			this.btnLitter.Name = "btnLitter";
			this.btnLitter.Size = new System.Drawing.Size(92, 25);
			this.btnLitter.TabIndex = 35;
			this.btnLitter.Text = "Litter";
			this.btnLitter.UseVisualStyleBackColor = false;
			this.btnLitter.Click += new System.EventHandler(this.btnLitter_Click);
			// 
			// btnSoil
			// 
			this.btnSoil.BackColor = System.Drawing.Color.Tan;
			this.btnSoil.Location = new System.Drawing.Point(1182, 135);
			this.btnSoil.Name = "btnSoil";
			this.btnSoil.Size = new System.Drawing.Size(92, 25);
			this.btnSoil.TabIndex = 36;
			this.btnSoil.Text = "Soil";
			this.btnSoil.UseVisualStyleBackColor = false;
			this.btnSoil.Click += new System.EventHandler(this.btnSoil_Click);
			// 
			// btnRock
			// 
			this.btnRock.BackColor = System.Drawing.Color.Tan;
			this.btnRock.Location = new System.Drawing.Point(1182, 162);
			this.btnRock.Name = "btnRock";
			this.btnRock.Size = new System.Drawing.Size(92, 25);
			this.btnRock.TabIndex = 37;
			this.btnRock.Text = "Rock";
			this.btnRock.UseVisualStyleBackColor = false;
			this.btnRock.Click += new System.EventHandler(this.btnRock_Click);
			// 
			// btnOther
			// 
			this.btnOther.BackColor = System.Drawing.Color.Tan;
			this.btnOther.Location = new System.Drawing.Point(1182, 189);
			this.btnOther.Name = "btnOther";
			this.btnOther.Size = new System.Drawing.Size(92, 25);
			this.btnOther.TabIndex = 38;
			this.btnOther.Text = "Unknow";
			this.btnOther.UseVisualStyleBackColor = false;
			this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
			// 
			// btn9
			// 
			this.btn9.BackColor = System.Drawing.Color.Tan;
			this.btn9.Location = new System.Drawing.Point(1182, 216);
			this.btn9.Name = "btn9";
			this.btn9.Size = new System.Drawing.Size(92, 25);
			this.btn9.TabIndex = 39;
			this.btn9.Text = "Invasiv";
			this.btn9.UseVisualStyleBackColor = false;
			this.btn9.Click += new System.EventHandler(this.btn9_Click);
			// 
			// btn10
			// 
			this.btn10.BackColor = System.Drawing.Color.Tan;
			this.btn10.Location = new System.Drawing.Point(1182, 243);
			this.btn10.Name = "btn10";
			this.btn10.Size = new System.Drawing.Size(92, 25);
			this.btn10.TabIndex = 40;
			this.btn10.Text = "";
			this.btn10.UseVisualStyleBackColor = false;
			this.btn10.Visible = false;
			this.btn10.Click += new System.EventHandler(this.btn10_Click);
			// 
			// btn11
			// 
			this.btn11.BackColor = System.Drawing.Color.Tan;
			this.btn11.Location = new System.Drawing.Point(1182, 270);
			this.btn11.Name = "btn11";
			this.btn11.Size = new System.Drawing.Size(92, 25);
			this.btn11.TabIndex = 41;
			this.btn11.Text = "";
			this.btn11.UseVisualStyleBackColor = false;
			this.btn11.Visible = false;
			this.btn11.Click += new System.EventHandler(this.btn11_Click);
			// 
			// btn12
			// 
			this.btn12.BackColor = System.Drawing.Color.Tan;
			this.btn12.Location = new System.Drawing.Point(1182, 297);
			this.btn12.Name = "btn12";
			this.btn12.Size = new System.Drawing.Size(92, 25);
			this.btn12.TabIndex = 42;
			this.btn12.Text = "";
			this.btn12.UseVisualStyleBackColor = false;
			this.btn12.Visible = false;
			this.btn12.Click += new System.EventHandler(this.btn12_Click);
			// 
			// btn13
			// 
			this.btn13.BackColor = System.Drawing.Color.Tan;
			this.btn13.Location = new System.Drawing.Point(1182, 324);
			this.btn13.Name = "btn13";
			this.btn13.Size = new System.Drawing.Size(92, 25);
			this.btn13.TabIndex = 43;
			this.btn13.Text = "";
			this.btn13.UseVisualStyleBackColor = false;
			this.btn13.Visible = false;
			this.btn13.Click += new System.EventHandler(this.btn13_Click);
			// 
			// btn14
			// 
			this.btn14.BackColor = System.Drawing.Color.Tan;
			this.btn14.Location = new System.Drawing.Point(1182, 351);
			this.btn14.Name = "btn14";
			this.btn14.Size = new System.Drawing.Size(92, 25);
			this.btn14.TabIndex = 44;
			this.btn14.Text = "";
			this.btn14.UseVisualStyleBackColor = false;
			this.btn14.Visible = false;
			this.btn14.Click += new System.EventHandler(this.btn14_Click);
			// 
			// btn15
			// 
			this.btn15.BackColor = System.Drawing.Color.Tan;
			this.btn15.Location = new System.Drawing.Point(1182, 378);
			this.btn15.Name = "btn15";
			this.btn15.Size = new System.Drawing.Size(92, 25);
			this.btn15.TabIndex = 45;
			this.btn15.Text = "";
			this.btn15.UseVisualStyleBackColor = false;
			this.btn15.Visible = false;
			this.btn15.Click += new System.EventHandler(this.btn15_Click);
			// 
			// btn16
			// 
			this.btn16.BackColor = System.Drawing.Color.Tan;
			this.btn16.Location = new System.Drawing.Point(1182, 405);
			this.btn16.Name = "btn16";
			this.btn16.Size = new System.Drawing.Size(92, 25);
			this.btn16.TabIndex = 46;
			this.btn16.Text = "";
			this.btn16.UseVisualStyleBackColor = false;
			this.btn16.Visible = false;
			this.btn16.Click += new System.EventHandler(this.btn16_Click);
			// 
			// btn17
			// 
			this.btn17.BackColor = System.Drawing.Color.Tan;
			this.btn17.Location = new System.Drawing.Point(1182, 432);
			this.btn17.Name = "btn17";
			this.btn17.Size = new System.Drawing.Size(92, 25);
			this.btn17.TabIndex = 47;
			this.btn17.Text = "";
			this.btn17.UseVisualStyleBackColor = false;
			this.btn17.Visible = false;
			this.btn17.Click += new System.EventHandler(this.btn17_Click);
			// 
			// btn18
			// 
			this.btn18.BackColor = System.Drawing.Color.Tan;
			this.btn18.Location = new System.Drawing.Point(1182, 459);
			this.btn18.Name = "btn18";
			this.btn18.Size = new System.Drawing.Size(92, 25);
			this.btn18.TabIndex = 48;
			this.btn18.Text = "";
			this.btn18.UseVisualStyleBackColor = false;
			this.btn18.Visible = false;
			this.btn18.Click += new System.EventHandler(this.btn18_Click);
			// 
			// btn19
			// 
			this.btn19.BackColor = System.Drawing.Color.Tan;
			this.btn19.Location = new System.Drawing.Point(1182, 486);
			this.btn19.Name = "btn19";
			this.btn19.Size = new System.Drawing.Size(92, 25);
			this.btn19.TabIndex = 49;
			this.btn19.Text = "";
			this.btn19.UseVisualStyleBackColor = false;
			this.btn19.Visible = false;
			this.btn19.Click += new System.EventHandler(this.btn19_Click);
			// 
			// btn20
			// 
			this.btn20.BackColor = System.Drawing.Color.Tan;
			this.btn20.Location = new System.Drawing.Point(1182, 513);
			this.btn20.Name = "btn20";
			this.btn20.Size = new System.Drawing.Size(92, 25);
			this.btn20.TabIndex = 50;
			this.btn20.Text = "";
			this.btn20.UseVisualStyleBackColor = false;
			this.btn20.Visible = false;
			this.btn20.Click += new System.EventHandler(this.btn20_Click);
			// 
			// btn21
			// 
			this.btn21.BackColor = System.Drawing.Color.Tan;
			this.btn21.Location = new System.Drawing.Point(1182, 540);
			this.btn21.Name = "btn21";
			this.btn21.Size = new System.Drawing.Size(92, 25);
			this.btn21.TabIndex = 51;
			this.btn21.Text = "";
			this.btn21.UseVisualStyleBackColor = false;
			this.btn21.Visible = false;
			this.btn21.Click += new System.EventHandler(this.btn21_Click);
			// 
			// btn22
			// 
			this.btn22.BackColor = System.Drawing.Color.Tan;
			this.btn22.Location = new System.Drawing.Point(1182, 567);
			this.btn22.Name = "btn22";
			this.btn22.Size = new System.Drawing.Size(92, 25);
			this.btn22.TabIndex = 52;
			this.btn22.Text = "";
			this.btn22.UseVisualStyleBackColor = false;
			this.btn22.Visible = false;
			this.btn22.Click += new System.EventHandler(this.btn22_Click);
			// 
			// btn23
			// 
			this.btn23.BackColor = System.Drawing.Color.Tan;
			this.btn23.Location = new System.Drawing.Point(1182, 594);
			this.btn23.Name = "btn23";
			this.btn23.Size = new System.Drawing.Size(92, 25);
			this.btn23.TabIndex = 53;
			this.btn23.Text = "";
			this.btn23.UseVisualStyleBackColor = false;
			this.btn23.Visible = false;
			this.btn23.Click += new System.EventHandler(this.btn23_Click);
			// 
			// btn24
			// 
			this.btn24.BackColor = System.Drawing.Color.Tan;
			this.btn24.Location = new System.Drawing.Point(1182, 621);
			this.btn24.Name = "btn24";
			this.btn24.Size = new System.Drawing.Size(92, 25);
			this.btn24.TabIndex = 54;
			this.btn24.Text = "";
			this.btn24.UseVisualStyleBackColor = false;
			this.btn24.Visible = false;
			this.btn24.Click += new System.EventHandler(this.btn24_Click);
			// 
			// btn25
			// 
			this.btn25.BackColor = System.Drawing.Color.Tan;
			this.btn25.Location = new System.Drawing.Point(1182, 648);
			this.btn25.Name = "btn25";
			this.btn25.Size = new System.Drawing.Size(92, 25);
			this.btn25.TabIndex = 55;
			this.btn25.Text = "";
			this.btn25.UseVisualStyleBackColor = false;
			this.btn25.Visible = false;
			this.btn25.Click += new System.EventHandler(this.btn25_Click);
			// 
			// btn26
			// 
			this.btn26.BackColor = System.Drawing.Color.Tan;
			this.btn26.Location = new System.Drawing.Point(1182, 675);
			this.btn26.Name = "btn26";
			this.btn26.Size = new System.Drawing.Size(92, 25);
			this.btn26.TabIndex = 56;
			this.btn26.Text = "";
			this.btn26.UseVisualStyleBackColor = false;
			this.btn26.Visible = false;
			this.btn26.Click += new System.EventHandler(this.btn26_Click);
			// 
			// btn27
			// 
			this.btn27.BackColor = System.Drawing.Color.Tan;
			this.btn27.Location = new System.Drawing.Point(1182, 702);
			this.btn27.Name = "btn27";
			this.btn27.Size = new System.Drawing.Size(92, 25);
			this.btn27.TabIndex = 57;
			this.btn27.Text = "";
			this.btn27.UseVisualStyleBackColor = false;
			this.btn27.Visible = false;
			this.btn27.Click += new System.EventHandler(this.btn27_Click);
			// 
			// btn28
			// 
			this.btn28.BackColor = System.Drawing.Color.Tan;
			this.btn28.Location = new System.Drawing.Point(1182, 729);
			this.btn28.Name = "btn28";
			this.btn28.Size = new System.Drawing.Size(92, 25);
			this.btn28.TabIndex = 58;
			this.btn28.Text = "";
			this.btn28.UseVisualStyleBackColor = false;
			this.btn28.Visible = false;
			this.btn28.Click += new System.EventHandler(this.btn28_Click);
			// 
			// btn29
			// 
			this.btn29.BackColor = System.Drawing.Color.Tan;
			this.btn29.Location = new System.Drawing.Point(1182, 756);
			this.btn29.Name = "btn29";
			this.btn29.Size = new System.Drawing.Size(92, 25);
			this.btn29.TabIndex = 59;
			this.btn29.Text = "";
			this.btn29.UseVisualStyleBackColor = false;
			this.btn29.Visible = false;
			this.btn29.Click += new System.EventHandler(this.btn29_Click);
			// 
			// btn30
			// 
			this.btn30.BackColor = System.Drawing.Color.Tan;
			this.btn30.Location = new System.Drawing.Point(1182, 783);
			this.btn30.Name = "btn30";
			this.btn30.Size = new System.Drawing.Size(92, 25);
			this.btn30.TabIndex = 60;
			this.btn30.Text = "";
			this.btn30.UseVisualStyleBackColor = false;
			this.btn30.Visible = false;
			this.btn30.Click += new System.EventHandler(this.btn30_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbClassify);
			this.groupBox1.Controls.Add(this.rbTrain);
			this.groupBox1.Location = new System.Drawing.Point(1182, 812);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(92, 56);
			this.groupBox1.TabIndex = 63;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Mode";
			// 
			// rbTrain
			// 
			this.rbTrain.Location = new System.Drawing.Point(8, 16);
			this.rbTrain.Name = "rbTrain";
			this.rbTrain.Size = new System.Drawing.Size(76, 17);
			this.rbTrain.TabIndex = 61;
			this.rbTrain.Text = "Train";
			this.rbTrain.UseVisualStyleBackColor = true;
			// 
			// rbClassify
			// 
			this.rbClassify.Checked = true;
			this.rbClassify.Location = new System.Drawing.Point(8, 34);
			this.rbClassify.Name = "rbClassify";
			this.rbClassify.Size = new System.Drawing.Size(76, 17);
			this.rbClassify.TabIndex = 62;
			this.rbClassify.TabStop = true;
			this.rbClassify.Text = "Classify";
			this.rbClassify.UseVisualStyleBackColor = true;
			// 
			// gb2
			// 
			this.gb2.Controls.Add(this.rbDBase);
			this.gb2.Controls.Add(this.rbCurImage);
			this.gb2.Location = new System.Drawing.Point(1182, 872);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size(92, 56);
			this.gb2.TabIndex = 66;
			this.gb2.TabStop = false;
			this.gb2.Text = "Path";
			// 
			// rbCurImage
			// 
			this.rbCurImage.Checked = true;
			this.rbCurImage.Location = new System.Drawing.Point(8, 16);
			this.rbCurImage.Name = "rbCurImage";
			this.rbCurImage.Size = new System.Drawing.Size(76, 17);
			this.rbCurImage.TabIndex = 64;
			this.rbCurImage.TabStop = true;
			this.rbCurImage.Text = "Image";
			this.rbCurImage.UseVisualStyleBackColor = true;
			this.rbCurImage.CheckedChanged += new System.EventHandler(this.rbCurImage_CheckedChanged);
			// 
			// rbDBase
			// 
			this.rbDBase.Location = new System.Drawing.Point(8, 34);
			this.rbDBase.Name = "rbDBase";
			this.rbDBase.Size = new System.Drawing.Size(76, 17);
			this.rbDBase.TabIndex = 65;
			this.rbDBase.Text = "Database";
			this.rbDBase.UseVisualStyleBackColor = true;
			this.rbDBase.CheckedChanged += new System.EventHandler(this.rbDBase_CheckedChanged);
			// 
			// chkBlock
			// 
			this.chkBlock.Location = new System.Drawing.Point(620, 962);
			this.chkBlock.Name = "chkBlock";
			this.chkBlock.Size = new System.Drawing.Size(100, 18);
			this.chkBlock.TabIndex = 67;
			this.chkBlock.Text = "Block Zoom";
			this.chkBlock.UseVisualStyleBackColor = true;
			// 
			// ckMulti
			// 
			this.ckMulti.Location = new System.Drawing.Point(724, 962);
			this.ckMulti.Name = "ckMulti";
			this.ckMulti.Size = new System.Drawing.Size(100, 18);
			this.ckMulti.TabIndex = 68;
			this.ckMulti.Text = "Multi CPU";
			this.ckMulti.UseVisualStyleBackColor = true;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem1,
			this.menuItem14,
			this.menuItem6,
			this.menuItem8,
			this.mnuSnapZoom,
			this.menuItem9,
			this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem10,
			this.MakeDB,
			this.menuItem5,
			this.mnuStats,
			this.menuItem16});
			this.menuItem1.Text = "File";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 0;
			this.menuItem10.Text = "Open Database";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// MakeDB
			// 
			this.MakeDB.Index = 1;
			this.MakeDB.Text = "Make Database";
			this.MakeDB.Click += new System.EventHandler(this.MakeDB_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 2;
			this.menuItem5.Text = "Go to KEY";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// mnuStats
			// 
			this.mnuStats.Index = 3;
			this.mnuStats.Text = "Statistics files";
			this.mnuStats.Click += new System.EventHandler(this.mnuStats_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 4;
			this.menuItem16.Text = "Check Margin of Error";
			this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 1;
			this.menuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.PreloadON,
			this.preLoadOFF});
			this.menuItem14.Text = "Preload";
			// 
			// PreloadON
			// 
			this.PreloadON.Checked = true;
			this.PreloadON.Index = 0;
			this.PreloadON.Text = "On";
			this.PreloadON.Click += new System.EventHandler(this.PreloadON_Click);
			// 
			// preLoadOFF
			// 
			this.preLoadOFF.Index = 1;
			this.preLoadOFF.Text = "Off";
			this.preLoadOFF.Click += new System.EventHandler(this.preLoadOFF_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnu25,
			this.mnu36,
			this.mnu49,
			this.mnu64,
			this.mnu81,
			this.mnu100,
			this.mnu144,
			this.mnu225,
			this.mnuRandom});
			this.menuItem6.Text = "Grid";
			// 
			// mnu25
			// 
			this.mnu25.Index = 0;
			this.mnu25.Text = "25 points";
			this.mnu25.Click += new System.EventHandler(this.mnu25_Click);
			// 
			// mnu36
			// 
			this.mnu36.Index = 1;
			this.mnu36.Text = "36 points";
			this.mnu36.Click += new System.EventHandler(this.mnu36_Click);
			// 
			// mnu49
			// 
			this.mnu49.Index = 2;
			this.mnu49.Text = "49 points";
			this.mnu49.Click += new System.EventHandler(this.mnu49_Click);
			// 
			// mnu64
			// 
			this.mnu64.Index = 3;
			this.mnu64.Text = "64 points";
			this.mnu64.Click += new System.EventHandler(this.mnu64_Click);
			// 
			// mnu81
			// 
			this.mnu81.Index = 4;
			this.mnu81.Text = "81 points";
			this.mnu81.Click += new System.EventHandler(this.mnu81_Click);
			// 
			// mnu100
			// 
			this.mnu100.Checked = true;
			this.mnu100.Index = 5;
			this.mnu100.Text = "100 points";
			this.mnu100.Click += new System.EventHandler(this.mnu100_Click);
			// 
			// mnu144
			// 
			this.mnu144.Index = 6;
			this.mnu144.Text = "144 points";
			this.mnu144.Click += new System.EventHandler(this.mnu144_Click);
			// 
			// mnu225
			// 
			this.mnu225.Index = 7;
			this.mnu225.Text = "225 points";
			this.mnu225.Click += new System.EventHandler(this.mnu225_Click);
			// 
			// mnuRandom
			// 
			this.mnuRandom.Index = 8;
			this.mnuRandom.Text = "Random";
			this.mnuRandom.Click += new System.EventHandler(this.mnuRandom_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 3;
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuCreate,
			this.mnuLoadCustom,
			this.mnuLoadDefault,
			this.menuItem13});
			this.menuItem8.Text = "Buttons";
			// 
			// mnuCreate
			// 
			this.mnuCreate.Index = 0;
			this.mnuCreate.Text = "Create Custom";
			this.mnuCreate.Click += new System.EventHandler(this.mnuCreate_Click);
			// 
			// mnuLoadCustom
			// 
			this.mnuLoadCustom.Index = 1;
			this.mnuLoadCustom.Text = "Load Custom";
			this.mnuLoadCustom.Click += new System.EventHandler(this.mnuLoadCustom_Click);
			// 
			// mnuLoadDefault
			// 
			this.mnuLoadDefault.Index = 2;
			this.mnuLoadDefault.Text = "Load Default";
			this.mnuLoadDefault.Click += new System.EventHandler(this.mnuLoadDefault_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 3;
			this.menuItem13.Text = "Button Definitions";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// mnuSnapZoom
			// 
			this.mnuSnapZoom.Index = 4;
			this.mnuSnapZoom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuSNAP_ON,
			this.mnuSNAP_OFF});
			this.mnuSnapZoom.Text = "Snap Zoom";
			// 
			// mnuSNAP_ON
			// 
			this.mnuSNAP_ON.Index = 0;
			this.mnuSNAP_ON.Text = "On";
			this.mnuSNAP_ON.Click += new System.EventHandler(this.mnuSNAP_ON_Click);
			// 
			// mnuSNAP_OFF
			// 
			this.mnuSNAP_OFF.Checked = true;
			this.mnuSNAP_OFF.Index = 1;
			this.mnuSNAP_OFF.Text = "Off";
			this.mnuSNAP_OFF.Click += new System.EventHandler(this.mnuSNAP_OFF_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 5;
			this.menuItem9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem12,
			this.mnuZoomAdder,
			this.menuItem15,
			this.mnuTracker});
			this.menuItem9.Text = "Display";
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 0;
			this.menuItem12.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuDualOn,
			this.mnuDualOff});
			this.menuItem12.Text = "Dual Display";
			// 
			// mnuDualOn
			// 
			this.mnuDualOn.Index = 0;
			this.mnuDualOn.Text = "On";
			this.mnuDualOn.Click += new System.EventHandler(this.mnuDualOn_Click);
			// 
			// mnuDualOff
			// 
			this.mnuDualOff.Checked = true;
			this.mnuDualOff.Index = 1;
			this.mnuDualOff.Text = "Off";
			this.mnuDualOff.Click += new System.EventHandler(this.mnuDualOff_Click);
			// 
			// mnuZoomAdder
			// 
			this.mnuZoomAdder.Index = 1;
			this.mnuZoomAdder.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnun8,
			this.mnun6,
			this.mnun4,
			this.mnun2,
			this.mnu0,
			this.mnu2,
			this.mnu4,
			this.mnu6,
			this.mnu8});
			this.mnuZoomAdder.Text = "Zoom Adder";
			this.mnuZoomAdder.Visible = false;
			// 
			// mnun8
			// 
			this.mnun8.Index = 0;
			this.mnun8.Text = "-8";
			this.mnun8.Click += new System.EventHandler(this.mnun8_Click);
			// 
			// mnun6
			// 
			this.mnun6.Index = 1;
			this.mnun6.Text = "-6";
			this.mnun6.Click += new System.EventHandler(this.mnun6_Click);
			// 
			// mnun4
			// 
			this.mnun4.Index = 2;
			this.mnun4.Text = "-4";
			this.mnun4.Click += new System.EventHandler(this.mnun4_Click);
			// 
			// mnun2
			// 
			this.mnun2.Index = 3;
			this.mnun2.Text = "-2";
			this.mnun2.Click += new System.EventHandler(this.mnun2_Click);
			// 
			// mnu0
			// 
			this.mnu0.Checked = true;
			this.mnu0.Index = 4;
			this.mnu0.Text = "0";
			this.mnu0.Click += new System.EventHandler(this.mnu0_Click);
			// 
			// mnu2
			// 
			this.mnu2.Index = 5;
			this.mnu2.Text = "+2";
			this.mnu2.Click += new System.EventHandler(this.mnu2_Click);
			// 
			// mnu4
			// 
			this.mnu4.Index = 6;
			this.mnu4.Text = "+4";
			this.mnu4.Click += new System.EventHandler(this.mnu4_Click);
			// 
			// mnu6
			// 
			this.mnu6.Index = 7;
			this.mnu6.Text = "+6";
			this.mnu6.Click += new System.EventHandler(this.mnu6_Click);
			// 
			// mnu8
			// 
			this.mnu8.Index = 8;
			this.mnu8.Text = "+8";
			this.mnu8.Click += new System.EventHandler(this.mnu8_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 2;
			this.menuItem15.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuRed,
			this.mnuTeal,
			this.mnuBrightGreen,
			this.mnuBlue});
			this.menuItem15.Text = "Cross Colour";
			// 
			// mnuRed
			// 
			this.mnuRed.Checked = true;
			this.mnuRed.Index = 0;
			this.mnuRed.Text = "Red";
			this.mnuRed.Click += new System.EventHandler(this.mnuRed_Click);
			// 
			// mnuTeal
			// 
			this.mnuTeal.Index = 1;
			this.mnuTeal.Text = "Teal";
			this.mnuTeal.Click += new System.EventHandler(this.mnuTeal_Click);
			// 
			// mnuBrightGreen
			// 
			this.mnuBrightGreen.Index = 2;
			this.mnuBrightGreen.Text = "Bright Green";
			this.mnuBrightGreen.Click += new System.EventHandler(this.mnuBrightGreen_Click);
			// 
			// mnuBlue
			// 
			this.mnuBlue.Index = 3;
			this.mnuBlue.Text = "Blue";
			this.mnuBlue.Click += new System.EventHandler(this.mnuBlue_Click);
			// 
			// mnuTracker
			// 
			this.mnuTracker.Index = 3;
			this.mnuTracker.Text = "Start Tracker";
			this.mnuTracker.Click += new System.EventHandler(this.mnuTracker_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 6;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem2,
			this.menuItem11,
			this.menuItem7,
			this.mnuCkUpdate,
			this.menuItem3});
			this.menuItem4.Text = "Help";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "Help";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 1;
			this.menuItem11.Text = "Training Notes";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 2;
			this.menuItem7.Text = "Get Acrobat Reader";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// mnuCkUpdate
			// 
			this.mnuCkUpdate.Index = 3;
			this.mnuCkUpdate.Text = "Check for Update";
			this.mnuCkUpdate.Click += new System.EventHandler(this.mnuCkUpdate_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 4;
			this.menuItem3.Text = "About";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(1276, 984);
			this.Controls.Add(this.txtError);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBegin);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnFit);
			this.Controls.Add(this.btnLines);
			this.Controls.Add(this.btnRestart);
			this.Controls.Add(this.txtPT);
			this.Controls.Add(this.btnRotate);
			this.Controls.Add(this.Lighten);
			this.Controls.Add(this.Darken);
			this.Controls.Add(this.Restore);
			this.Controls.Add(this.btnMoreContrast);
			this.Controls.Add(this.btnLessContrast);
			this.Controls.Add(this.btnComment);
			this.Controls.Add(this.btnSaveResults);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.lblKEY);
			this.Controls.Add(this.lblImage);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtPoint);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.txtZoom);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.txtComment);
			this.Controls.Add(this.txtOut);
			this.Controls.Add(this.txtOut2);
			this.Controls.Add(this.pbOut);
			this.Controls.Add(this.lblPrg);
			this.Controls.Add(this.btnGrass);
			this.Controls.Add(this.btnForb);
			this.Controls.Add(this.btnShrub);
			this.Controls.Add(this.btnCactus);
			this.Controls.Add(this.btnLitter);
			this.Controls.Add(this.btnSoil);
			this.Controls.Add(this.btnRock);
			this.Controls.Add(this.btnOther);
			this.Controls.Add(this.btn9);
			this.Controls.Add(this.btn10);
			this.Controls.Add(this.btn11);
			this.Controls.Add(this.btn12);
			this.Controls.Add(this.btn13);
			this.Controls.Add(this.btn14);
			this.Controls.Add(this.btn15);
			this.Controls.Add(this.btn16);
			this.Controls.Add(this.btn17);
			this.Controls.Add(this.btn18);
			this.Controls.Add(this.btn19);
			this.Controls.Add(this.btn20);
			this.Controls.Add(this.btn21);
			this.Controls.Add(this.btn22);
			this.Controls.Add(this.btn23);
			this.Controls.Add(this.btn24);
			this.Controls.Add(this.btn25);
			this.Controls.Add(this.btn26);
			this.Controls.Add(this.btn27);
			this.Controls.Add(this.btn28);
			this.Controls.Add(this.btn29);
			this.Controls.Add(this.btn30);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.gb2);
			this.Controls.Add(this.chkBlock);
			this.Controls.Add(this.ckMulti);
			this.Controls.Add(this.pbox2);
			this.Controls.Add(this.pbox);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "SamplePoint";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeypress);
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbox2)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.gb2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
