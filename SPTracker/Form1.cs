/*
 * Shows an image and changes it on commands that arrive as ASCII text in UDP datagrams on port
 * 9023, each written as a name, a colon and comma-separated arguments. receiveData runs on a
 * receive callback, keeps only the latest datagram's text in MSG and re-arms the receive. A 5 ms
 * UI timer hands that text to ProcessIt, which dispatches to the loading, rotating, zooming,
 * stamping and tone methods. BIG_CUR_IMAGE holds the full-size picture that every command works
 * on, and CUR_IMAGE is its copy shrunk by scale to the size SetSize fits to the screen. Until a
 * LOAD opens a file, only LOAD and EXIT are acted on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Net.Sockets;

namespace SPTracker
{
    public class Form1 : Form
    {
        private delegate void SetTextCallback(string text);
        /// <summary>
        /// Timer interval in milliseconds between checks for a waiting command.
        /// </summary>
        const int T = 5;
        /// <summary>
        /// Number of consecutive busy ticks after which timer_Tick clears BUSY itself; at T that is
        /// nominally 500 ms.
        /// </summary>
        const int TT = 100;
        UdpClient client;
        IPEndPoint endpt;
        Bitmap BIG_CUR_IMAGE;
        Bitmap CUR_IMAGE;
        string CUR_IMAGE_PATH;
        /// <summary>
        /// Ratio of displayed width to full-image width, set by loadMore and reused by alterImage
        /// and Contrast to rebuild CUR_IMAGE at the same size.
        /// </summary>
        double scale;
        /// <summary>
        /// Largest display area in pixels: the screen's working area less 100 wide and 125 high,
        /// set by SetSize.
        /// </summary>
        int Wmax;
        int Hmax;
        /// <summary>
        /// H and W are the displayed height and width that keep the image's aspect within Wmax by
        /// Hmax.
        /// </summary>
        int H;
        int Xmax;
        int Ymax;
        int W;
        /// <summary>
        /// Zoom adder chosen in the menu, added to each incoming zoom level; it starts at 4 to
        /// match the +4 item the designer checks.
        /// </summary>
        int ZDIFF;
        int ZOOM;
        /// <summary>
        /// Edges of the last block zoom window, converted back to display pixels by BigZoom.
        /// </summary>
        int XZ1;
        int XZ2;
        int YZ1;
        int YZ2;
        /// <summary>
        /// Centre of the magnified block inside the picture box, set by BigZoom.
        /// </summary>
        int XC;
        int YC;
        /// <summary>
        /// Text of the latest datagram, written by the receive callback and taken by ProcessIt; a
        /// newer datagram replaces one not yet processed.
        /// </summary>
        string MSG;
        /// <summary>
        /// True while ProcessIt runs; timer_Tick skips processing while it is set.
        /// </summary>
        bool BUSY;
        /// <summary>
        /// Consecutive ticks seen while BUSY, compared with TT.
        /// </summary>
        int bCount;
        /// <summary>
        /// When true, txtOut is shown and receives each datagram and each command's run time.
        /// </summary>
        bool debug;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbox;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.RichTextBox txtOut;
        private System.Windows.Forms.CheckBox chkBlock;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtZoom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem ZOOMADDER;
        private System.Windows.Forms.ToolStripMenuItem mnun6;
        private System.Windows.Forms.ToolStripMenuItem mnun4;
        private System.Windows.Forms.ToolStripMenuItem mnun2;
        private System.Windows.Forms.ToolStripMenuItem mnu0;
        private System.Windows.Forms.ToolStripMenuItem mnu2;
        private System.Windows.Forms.ToolStripMenuItem mnu4;
        private System.Windows.Forms.ToolStripMenuItem mnu6;
        private System.Windows.Forms.ToolStripMenuItem mnu8;
        private System.Windows.Forms.ToolStripMenuItem mnu10;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem mnun20;
        private System.Windows.Forms.ToolStripMenuItem mnun15;
        private System.Windows.Forms.ToolStripMenuItem mnun10;
        private System.Windows.Forms.ToolStripMenuItem mnun8;
        private System.Windows.Forms.ToolStripMenuItem mnu15;
        private System.Windows.Forms.ToolStripMenuItem mnu20;

        public Form1()
        {
            InitializeComponent();
            // receiveData runs on a callback thread and touches txtOut and timer, which this
            // setting lets it do without the cross-thread check.
            CheckForIllegalCrossThreadCalls = false;
            try
            {
                // Binding fails if another socket already holds port 9023, and the catch below
                // then ends the application.
                client = new UdpClient(9023);
                // Accepts any sender; EndReceive overwrites it with the address each datagram came
                // from.
                endpt = new IPEndPoint(IPAddress.Any, 0);
                timer.Interval = T;
                timer.Enabled = true;
		ZDIFF=4;
                if (debug==true) txtOut.Visible = true;
                // Only one receive is outstanding at a time, because each completion in
                // receiveData starts the next.
                getPacket();
            }
            catch
            {
                Application.Exit();
                this.Dispose();
            }
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }

        /// <summary>
        /// Starts an asynchronous receive whose completion runs receiveData; the state object
        /// passed along is not read there.
        /// </summary>
        public void getPacket()
        {
            int obj = 42;
            client.BeginReceive(new AsyncCallback(receiveData), obj);
        }

        public void receiveData(IAsyncResult ar)
        {
            string text;
            // Returns the whole datagram and stores the sender in endpt.
            Byte[] data = client.EndReceive(ar, ref endpt);
            text = System.Text.Encoding.ASCII.GetString(data);
	    if (debug==true) txtOut.AppendText(text);
            MSG=text;
	    // Re-enabled on every datagram so the timer is running when the text is waiting.
	    timer.Enabled=true;
            // Re-armed only after MSG is stored, so the next datagram cannot be handled before
            // this one is recorded.
            getPacket();
        }

        /// <summary>
        /// Parses "X,Y,command" in full-image pixels and draws a cross on BIG_CUR_IMAGE, yellow
        /// when command is 1 and red otherwise. The four arms run from val to rad pixels out,
        /// leaving a 3-pixel gap at the centre: for X=100, Y=50 row 50 gets columns 80–98 and
        /// 102–120, and column 100 gets rows 30–48 and 52–70. The displayed copy is not redrawn
        /// here, and LOAD, RELOAD and ROTATE reread the file, so they drop earlier stamps.
        /// </summary>
        private void Stamp(string str)
        {
		int X, Y, command;
		int i,j;
        Color color;
	int val = 2;
	int rad = 20;

        string sub;
               

		try
		{
			// A missing comma makes IndexOf return -1 and Substring throw, which lands in the
			// catch below; extra commas reach int.Parse for command and fail there too.
			sub=str.Substring(0,str.IndexOf(","));
			X=int.Parse(sub);
			str=str.Substring(str.IndexOf(",")+1);
			
			sub=str.Substring(0,str.IndexOf(","));
			Y=int.Parse(sub);
			
			sub=str.Substring(str.IndexOf(",")+1);
			command=int.Parse(sub);
			if (command==1)
				color=System.Drawing.Color.Yellow;
			else
				color=System.Drawing.Color.Red;
		}
		catch
		{
		    MessageBox.Show("Bad Input to Stamp.");
		    return;
		}
	// A centre outside the image draws nothing; arms that would leave it are cut by the Max and
	// Min bounds in the loops.
	if (Y >= BIG_CUR_IMAGE.Height) return;
	if (X >= BIG_CUR_IMAGE.Width) return;
	if (Y < 0 || X < 0) return;

        // Arms that reach past an edge of the image are cut there.
        for(i=Math.Max(X-rad,0),j=Y;i<=X-val;i++)
        {
            BIG_CUR_IMAGE.SetPixel(i,j,color);
        }

        for(i=X+val,j=Y;i<=Math.Min(X+rad,BIG_CUR_IMAGE.Width-1);i++)
        {
            BIG_CUR_IMAGE.SetPixel(i,j,color);
        }

        for(i=X,j=Math.Max(Y-rad,0);j<=Y-val;j++)
        {
            BIG_CUR_IMAGE.SetPixel(i,j,color);
        }

        for(i=X,j=Y+val;j<=Math.Min(Y+rad,BIG_CUR_IMAGE.Height-1);j++)
        {
            BIG_CUR_IMAGE.SetPixel(i,j,color);
        }
    }

        /// <summary>
        /// Fits a pwidth by pheight image into the screen's working area, keeping its aspect, and
        /// sizes the picture box to match. With a 1920×1040 working area, Wmax is 1820 and Hmax
        /// 915; a 4000×3000 image gives wscale ≈ 2.198 and hscale ≈ 3.279, so height is the
        /// restriction and W = 4000/3.279 ≈ 1220 with H = 915.
        /// </summary>
        private void SetSize(int pwidth, int pheight)
	{
        double hscale,wscale;

        Rectangle rec = Screen.PrimaryScreen.WorkingArea;
        int maxImageWidth = rec.Width;
        int maxImageHeight = Screen.PrimaryScreen.WorkingArea.Height;

	maxImageWidth-=(100);
	maxImageHeight-=(125);

        Wmax = maxImageWidth;
        Hmax = maxImageHeight;
        H = Hmax;
        W = Wmax;
        // Xmax and Ymax keep the unfitted limits while W and H are narrowed below.
        Xmax = W;
        Ymax = H;
        wscale = (double)pwidth / (double)Wmax;
        hscale = (double)pheight / (double)Hmax;
        if (hscale > wscale)
        {
            //height is restriction
            W = (int)(pwidth /hscale);
            if (W > Wmax)
            {
                W = Wmax;
            }
        }
        else
        {
            H = (int)(pheight /wscale);
            if (H > Hmax)
            {
                H = Hmax;
            }
        }
        pbox.Width = W;
        pbox.Height = H;
    }

        /// <summary>
        /// Redraws any image into a new 32-bit ARGB bitmap, so SetPixel works even when the file
        /// used an indexed format, and the caller can dispose the bitmap that holds the file open.
        /// </summary>
        public static Bitmap ConvertToRGB(Bitmap original)
        {
            Bitmap newBmp = new Bitmap(original.Width, original.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // libgdiplus reports 0 dpi for an image that stores no resolution, and SetResolution
            // refuses 0: such an image keeps the new bitmap's own resolution.
            if (original.HorizontalResolution > 0 && original.VerticalResolution > 0)
                newBmp.SetResolution(original.HorizontalResolution, original.VerticalResolution);
            // The copied resolution makes DrawImageUnscaled place source pixels one to one.
            Graphics g = Graphics.FromImage(newBmp);
            g.DrawImageUnscaled(original, 0, 0);
            g.Dispose();
            return newBmp;
        }

        /// <summary>
        /// Opens the file at str, converts it, turns portrait images 90° clockwise so the long side
        /// is horizontal (3000×4000 becomes 4000×3000), and shows it through loadMore.
        /// </summary>
        private void Load(string str)
        {
	Bitmap bmp;
        try
        {
            bmp = new Bitmap(str);
        }
        catch
        {
            // Nothing is shown, and the commands that follow wait for a LOAD that opens.
            CUR_IMAGE_PATH = null;
            pbox.Image = null;
            return;
        }

	Bitmap fileBmp = bmp;
	bmp = ConvertToRGB(bmp);
	// Disposing the file bitmap releases its file handle; the converted copy holds no link to the
	// file.
	fileBmp.Dispose();

        int width, height;
        Size siz = bmp.Size;
        width = siz.Width;
        height = siz.Height;
        if (width < height)
        {
            bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
        }
	loadMore(bmp);
    }
       
	/// <summary>
	/// Makes bob the full-size image and shows a scaled copy. For a 4000×3000 image with W = 1220,
	/// scale is 0.305 and the shown copy is 1220×915.
	/// </summary>
	private void loadMore(Bitmap bob)
	{
	Bitmap bmp2;
        int width, height;
	Graphics gx;

        Size siz = bob.Size;
        width = siz.Width;
        height = siz.Height;

        SetSize(width, height);


        pbox.Width = W;
        pbox.Height = H;
        // Width ratio is used for both axes because SetSize preserved the aspect.
        scale = (double)W / (double)siz.Width;
        BIG_CUR_IMAGE = bob;
        int smallWidth=(int)(bob.Width * scale);
        int smallHeight=(int)(bob.Height * scale);
        bmp2 = new Bitmap(smallWidth, smallHeight);
        gx = Graphics.FromImage(bmp2);
        gx.DrawImage(bob, 0, 0, smallWidth,smallHeight);
        gx.Dispose();

        CUR_IMAGE = bmp2;
        pbox.Image = CUR_IMAGE;
	GC.Collect();
        
    }

        /// <summary>
        /// Rereads CUR_IMAGE_PATH and turns it clockwise by str quarter turns, counted from the
        /// landscape orientation Load gives. A portrait file adds one turn, so "0" matches Load and
        /// "1" on a 3000×4000 file turns it 180°. A non-numeric argument does nothing; an
        /// unreadable file clears the path and the display.
        /// </summary>
        private void Rotate(string str)
        {
            int Rot2;
            int Extra = 0;
            int width = 0;
            int height = 0;

            Bitmap bmp;

            int Rot1;
            if (!int.TryParse(str, out Rot1)) return;

            try
            {
                bmp = new Bitmap(CUR_IMAGE_PATH);
		Bitmap fileBmp = bmp;
		bmp = ConvertToRGB(bmp);
		fileBmp.Dispose();
                Size siz = bmp.Size;
                width = siz.Width;
                height = siz.Height;

                if (width < height) Extra = 1;
                Rot2 = Rot1 + Extra;
                // Only remainders 1 to 3 rotate; 0 leaves the file's own orientation.
                Rot2 = Rot2 % 4;

                BIG_CUR_IMAGE = bmp;
		if (Rot2 != 0)
		{
                if (Rot2 == 1) bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                else if (Rot2 == 2) bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                else if (Rot2 == 3) bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);

                BIG_CUR_IMAGE = bmp;
		}

            }
            catch (Exception) { CUR_IMAGE_PATH = null; pbox.Image = null; return; }

		loadMore(BIG_CUR_IMAGE);
    }
        /// <summary>
        /// Parses "X,Y,zoom,scaleZ,zX,zY". X and Y are display pixels for the normal zoom; zX, zY
        /// and the sent scaleZ are used only for a block zoom. Any parse failure ignores the
        /// command.
        /// </summary>
        private void Zoom(string str)	// X, Y, zoom
        {
            int X, Y;
            double zoom;
            int zX, smallw;
            int zY;
            double scaleZ;


            try
            {
            string sub;
                
                sub=str.Substring(0,str.IndexOf(","));
                X = int.Parse(sub);
                str=str.Substring(str.IndexOf(",")+1);

                sub=str.Substring(0,str.IndexOf(","));
                Y = int.Parse(sub);
                str=str.Substring(str.IndexOf(",")+1);

                sub=str.Substring(0,str.IndexOf(","));
                zoom=double.Parse(sub);
                str=str.Substring(str.IndexOf(",")+1);


                sub=str.Substring(0,str.IndexOf(","));
                scaleZ=double.Parse(sub);
                str=str.Substring(str.IndexOf(",")+1);

                sub=str.Substring(0,str.IndexOf(","));
                zX=int.Parse(sub);
                str=str.Substring(str.IndexOf(",")+1);

                zY=int.Parse(str);

            }
            catch
            {
                return;
            }


	// The menu's adder is applied here, and levels below 1 become 1: zoom 2 with ZDIFF 4 gives 6,
	// and zoom 0 with ZDIFF -6 gives 1.
	zoom+=ZDIFF;
        if (zoom <1) zoom=1;
        int ZZ=(int)zoom;
        txtZoom.Text = ZZ.ToString();
        ZOOM = (int)zoom;


	// Block zoom is taken only above level 4; levels 1 to 4 always use the smooth stretch below.
	if ((chkBlock.Checked == true)&&(ZZ > 4))
	{
                BigZoom(zX, zY, false, scaleZ);
                return;
        }

        Size siz = BIG_CUR_IMAGE.Size;

        int largeWidth, largeHeight;

        largeWidth = siz.Width;
        largeHeight = siz.Height;

        SetSize(largeWidth, largeHeight);
        pbox.Width = W;
        pbox.Height = H;
        // The sent scaleZ is replaced by this window's own display-to-image ratio before X and Y
        // are mapped.
        scaleZ = (double)W / (double)siz.Width;

        double tempZX, XX;
        double tempZY;
        int largeX, largeY, largeZ;

        // The window is 1/ZZ of the image, centred on the point and kept inside it. For a
        // 4000×3000 image shown at 1220 wide, ZZ = 4 and X = 610, Y = 457: width 1000, X maps to
        // 2000 and largeX = 2000 − 500 = 1500; height 750, Y maps to about 1498 and largeY = 1123.
        tempZX = (double)largeWidth / (double)ZZ;
        smallw = (int)(tempZX + 0.5);
        XX = X / scaleZ;
        // largeWidth / (2 * ZZ) is integer division, so the half-width is truncated before it is
        // subtracted.
        tempZX = XX - (largeWidth / (2 * ZZ));
        largeX = (int)(tempZX + 0.5);

        if (largeX < 0) largeX = 0;
        if ((largeX + smallw) > largeWidth) largeX = largeWidth - smallw;


        largeZ = (int)((double)largeHeight / (double)ZZ);
        tempZY = Y / scaleZ;
        tempZY = tempZY - (largeHeight / (2 * ZZ));
        largeY = (int)(tempZY + 0.5);

        if (largeY < 0) largeY = 0;
        if ((largeY + largeZ) > largeHeight) largeY = largeHeight - largeZ;


	Bitmap input = BIG_CUR_IMAGE;
	int width2 = smallw;
	int height2 = largeZ;
	Rectangle srcRect = new Rectangle(largeX,largeY,smallw,largeZ);
        Rectangle destRect;
        Bitmap bmp = new Bitmap(srcRect.Width, srcRect.Height, input.PixelFormat);
        Graphics gr = Graphics.FromImage(bmp);
        destRect = new Rectangle(0, 0, width2, height2);
        gr.DrawImage(input,destRect,srcRect.X,srcRect.Y,srcRect.Width,srcRect.Height,GraphicsUnit.Pixel);
        gr.Dispose();
	input = bmp;
	width2 = pbox.Width;
	height2 = pbox.Height;
	// The crop is stretched with bicubic smoothing to fill the picture box; CUR_IMAGE is left as
	// it was.
	Bitmap bmp2 = new Bitmap(width2,height2);
	Graphics gr2 = Graphics.FromImage(bmp2);
	gr2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
	gr2.DrawImage(input,0,0,bmp2.Width,bmp2.Height);
	gr2.Dispose();
	pbox.Image = bmp2;
    }

        /// <summary>
        /// Magnifies a 1/ZZ window of BIG_CUR_IMAGE around (X, Y) by painting each source pixel as
        /// a square block. scale here is the parameter from the ZOOM datagram, not the field. For a
        /// 4000×3000 image in a 1220×915 box with ZZ = 8, the window is 500×375, W2 = 2, and the
        /// margins are dX = 110 and dY = 82.
        /// </summary>
        private void BigZoom(int X, int Y, bool origpbox, double scale)
        {

        // ZOOM already holds the zoom adder (Zoom added ZDIFF).
        double zoom = ZOOM;
        if (zoom <1) zoom=1;
        int ZZ=(int)zoom;

        // Set only so its size can be read; it is replaced before the method returns.
        pbox.Image = BIG_CUR_IMAGE;
        int largeWidth, largeHeight;
        Size siz = pbox.Image.Size;
        largeWidth = siz.Width;
        largeHeight = siz.Height;
        SetSize(largeWidth, largeHeight);

        double tempZX, XX;
        double tempZY;
        int largeX, largeY, largeZH, largeZW;

        tempZX = (double)largeWidth / (double)ZZ;
        largeZW = (int)(tempZX + 0.5);
        XX = X / scale;
        tempZX = (double)XX - (largeWidth / (2 * ZZ));
        largeX = (int)(tempZX + 0.5);

        // Right edge is clamped first and left edge second, so if both apply the window starts at
        // 0.
        if ((largeX + largeZW) > largeWidth) largeX = largeWidth - largeZW;
        if (largeX < 0) largeX = 0;
        XZ1 = (int)(largeX * scale + 0.5);
        XZ2 = (int)((largeX + largeZW) * scale + 0.5);
        largeZH = (int)((double)largeHeight / (double)ZZ);
        tempZY = Y / scale;
        tempZY = tempZY - (largeHeight / (2 * ZZ));
        largeY = (int)(tempZY + 0.5);
        if (largeY < 0) largeY = 0;
        if ((largeY + largeZH) > largeHeight) largeY = largeHeight - largeZH;
        YZ1 = (int)(largeY * scale + 0.5);
        YZ2 = (int)((largeY + largeZH) * scale + 0.5);

	Bitmap input = BIG_CUR_IMAGE;
	int width2 = largeZW;
	int height2 = largeZH;
        Rectangle srcRect = new Rectangle(largeX,largeY,largeZW,largeZH);
        Rectangle destRect;
        Bitmap bmp = new Bitmap(srcRect.Width, srcRect.Height, input.PixelFormat);
        Graphics gr = Graphics.FromImage(bmp);
	destRect = new Rectangle(0, 0, width2, height2);
        gr.DrawImage(input, destRect, srcRect.X,srcRect.Y,srcRect.Width,srcRect.Height,GraphicsUnit.Pixel);
        gr.Dispose();
	pbox.Image = bmp;

        Bitmap bmp2 = new Bitmap(pbox.Width, pbox.Height);
        int W1, H1;
        // Integer block size from the width alone; the same size is used vertically, and any block
        // falling outside bmp2 is skipped by BuildBmp.
        int W2 = pbox.Width / width2;
	if (W2 > 0)
	{
        int dX = (pbox.Width - W2 * width2) / 2;
        int dY = (pbox.Height - W2 * height2) / 2;

        // With the example above, XC = 500·2/2 + 110 = 610 and YC = 375·2/2 + 82 = 457.
        XC = (largeZW * W2) / 2 + dX;
        YC = (largeZH * W2) / 2 + dY; 

        Color pix;

        for (W1 = 0; W1 < width2; W1++)
        {
            for (H1 = 0; H1 < height2; H1++)
            {
                pix = bmp.GetPixel(W1, H1);
                BuildBmp(bmp2, pix, W2, (W1 * W2) + dX, (H1 * W2) + dY);

            }
        }

        pbox.Image = bmp2;
	}
	else
	{
        // When the window is wider than the box, W2 is 0 and the crop is shown unmagnified.
        pbox.Image = bmp;
	}
	GC.Collect();
        }

        /// <summary>
        /// Fills an n×n square at (x, y) with p; pixels outside bmpBob throw and are skipped one by
        /// one, so blocks on the edge are partly drawn.
        /// </summary>
        private void BuildBmp(Bitmap bmpBob, Color p, int n, int x, int y)
        {
            int i, j;

            for (i = 0; i < n; i++)
            {
                for (j = 0; j < n; j++)
                {
                    try
                    {
                        bmpBob.SetPixel(x + i, y + j, p);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();

        }

        /// <summary>
        /// Saves BIG_CUR_IMAGE as BMP bytes, scales every byte after the first 54 (the standard BMP
        /// file and info headers) through ChangeData, and loads the result as the new full image.
        /// The shown copy is rebuilt with the current scale, so its size does not change.
        /// </summary>
        private void alterImage(int x)
        {
            int count;
            Bitmap bmp2;
	    Graphics gx;

            Bitmap originalBitmap = BIG_CUR_IMAGE;
            byte[] bitmapBytes = BitmapDataFromBitmap(originalBitmap);
	    int i;

	    count = bitmapBytes.Length;

            for (i = 54; i < count; i++)
            {
                bitmapBytes[i] = ChangeData(bitmapBytes[i], x);
            }
            originalBitmap = BitmapFromBitmapData(bitmapBytes);
            BIG_CUR_IMAGE = originalBitmap;

        int smallWidth=(int)(BIG_CUR_IMAGE.Width * scale);
        int smallHeight=(int)(BIG_CUR_IMAGE.Height * scale);
        bmp2 = new Bitmap(smallWidth, smallHeight);
        gx = Graphics.FromImage(bmp2);
        gx.DrawImage(BIG_CUR_IMAGE, 0, 0, smallWidth,smallHeight);
        gx.Dispose();
        CUR_IMAGE = bmp2;
        pbox.Image = CUR_IMAGE;

        }
        public static Bitmap BitmapFromBitmapData(byte[] BitmapData)
        {
            // The stream is left open, since a Bitmap read from a stream needs it for as long as
            // the Bitmap lives.
            System.IO.MemoryStream streamBitmap = new System.IO.MemoryStream(BitmapData);
            return new Bitmap(streamBitmap);
        }

        public static byte[] BitmapDataFromBitmap(Bitmap objBitmap)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            objBitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            return ms.GetBuffer();
        }
        /// <summary>
        /// Only the sign of AddValue matters: positive multiplies by 1.08 and caps at 255 (200 →
        /// 216, 240 → 255), otherwise it multiplies by 0.92 (200 → 184).
        /// </summary>
        private byte ChangeData(byte DataValue, int AddValue)
        {
            double res2;
            if (AddValue > 0)
            {
                res2 = DataValue * 1.08;
                if (res2 > 255) res2 = 255;
                return (byte)res2;
            }
            res2 = DataValue * 0.92;
            return (byte)res2;
        }

        /// <summary>
        /// Spreads or narrows byte values around 128 in the BMP data after its 54 header bytes.
        /// With more, 200 → 216 (capped at 255) and 100 → 92; without it, 200 → 184 and 100 → 108.
        /// </summary>
        private void Contrast(bool more)
        {
            int count;
            Bitmap bmp2;
	    Graphics gx;
            double result;

            Bitmap originalBitmap = BIG_CUR_IMAGE;
            byte[] bitmapBytes = BitmapDataFromBitmap(originalBitmap);
	    int i;

	    count = bitmapBytes.Length-54;

            for (i = 0; i < count; i++)
            {
		result = bitmapBytes[54+i];
		if (more == true)
		{
			if (result >= 128)
			{
				result *= 1.08;
				if (result > 255)
					result = 255;
			}
			else
				result *= 0.92;
		}
                else
		{
			if (result >= 128)
			{
				result *= 0.92;
			}
			else
			{
				result *= 1.08;
				if (result > 255)
					result = 255;
			}

		}
		bitmapBytes[54+i]=(byte)result;
	    }
	    originalBitmap = BitmapFromBitmapData(bitmapBytes);
            BIG_CUR_IMAGE = originalBitmap;

        int smallWidth=(int)(BIG_CUR_IMAGE.Width * scale);
        int smallHeight=(int)(BIG_CUR_IMAGE.Height * scale);
        bmp2 = new Bitmap(smallWidth, smallHeight);
        gx = Graphics.FromImage(bmp2);
        gx.DrawImage(BIG_CUR_IMAGE, 0, 0, smallWidth,smallHeight);
        gx.Dispose();
        CUR_IMAGE = bmp2;
        pbox.Image = CUR_IMAGE;

    }

        /// <summary>
        /// Takes the waiting command, splits it at the first colon into a name and its arguments,
        /// and runs the matching method; unknown names do nothing. Splitting at the first colon
        /// keeps later ones, so "LOAD:C:\img.jpg" gives the name LOAD and the path C:\img.jpg.
        /// </summary>
        private void ProcessIt()
        {
            string temp;
            string str;
	    int ms=0;
            if (debug==true) ms=Environment.TickCount;

            if ((null != MSG)&&(MSG.Length>0))
            {
                BUSY = true;
                // Taken and cleared in one step, so a datagram arriving meanwhile is not lost.
                str = System.Threading.Interlocked.Exchange(ref MSG, "");
                // Every command has a colon; anything else is not for the tracker.
                if (str.IndexOf(":") < 0)
                {
                    BUSY = false;
                    return;
                }
                temp = str.Substring(0, str.IndexOf(":"));
                str = str.Substring(str.IndexOf(":")+1);

		// EXIT is checked before the image test so it works when no image is loaded.
		if (temp=="EXIT")
		{
                Application.Exit();
                this.Dispose();
		return;
		}

		if ((null == CUR_IMAGE_PATH)&&(temp!="LOAD"))
                {
                    BUSY = false;
                    return;
                }


		switch (temp)
		{
		case "LOAD":
			// A LOAD of the path already shown is ignored; RELOAD rereads it, undoing stamps and
			// tone changes.
			if (CUR_IMAGE_PATH != str)
			{
			CUR_IMAGE_PATH=str;
                	Load(str);
			GC.Collect();
			}
			break;
		case "ROTATE":
			Rotate(str);
			GC.Collect();
			break;
		case "ZOOM":
			Zoom(str);
			GC.Collect();
			break;
		case "STAMP":
			Stamp(str);
			GC.Collect();
			break;
		case "DARKEN":
			alterImage(-20);
			GC.Collect();
			break;
		case "LIGHTEN":
			alterImage(20);
			GC.Collect();
			break;
		case "MCONTRAST":
			Contrast(true);
			GC.Collect();
			break;
		case "LCONTRAST":
			Contrast(false);
			GC.Collect();
			break;
		case "RELOAD":
			Load(CUR_IMAGE_PATH);
			GC.Collect();
			break;
		case "EXIT":
                	Application.Exit();
                	this.Dispose();
                	BUSY = false;
		        return;
		}
            }
	    if (debug==true)
	    {
		int ts = Environment.TickCount- ms;
		txtOut.AppendText("   "+ts.ToString()+"ms\n");
	    }
            BUSY = false;

        }

        /// <summary>
        /// Runs on the UI thread. While BUSY is set, ticks are counted, and after TT of them BUSY
        /// is cleared so processing can resume; any tick that is not busy resets the count.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (BUSY)
            {
                bCount++;
                if (bCount < TT)
                {
                    return;
                }
                else
                {
                    BUSY = false;
                }
            }
            bCount = 0;

            if ((null != MSG)&&(MSG.Length>0))
            {
                ProcessIt();
            }
        }

        /// <summary>
        /// Each Zoom Adder item clears every check mark, checks itself and sets ZDIFF to the value
        /// in its text; the new adder applies from the next ZOOM command.
        /// </summary>
        private void mnun6_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnun6.Checked=true;
	    ZDIFF=-6;
        }
	
	/// <summary>
	/// Unchecks all 15 Zoom Adder items so that only the one just chosen shows checked.
	/// </summary>
	private void resetmnu()
	{
	mnu0.Checked=false;
	mnu2.Checked=false;
	mnu4.Checked=false;
	mnu6.Checked=false;
	mnu8.Checked=false;
	mnu10.Checked=false;
	mnu15.Checked=false;
	mnu20.Checked=false;
        mnun2.Checked=false;
        mnun4.Checked=false;
        mnun6.Checked=false;
        mnun8.Checked=false;
        mnun10.Checked=false;
        mnun15.Checked=false;
        mnun20.Checked=false;
	}

        private void mnun4_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnun4.Checked=true;
	    ZDIFF=-4;
        }

        private void mnun2_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnun2.Checked=true;
	    ZDIFF=-2;
        }

        private void mnu0_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnu0.Checked=true;
	    ZDIFF=0;
        }

        private void mnu2_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnu2.Checked=true;
	    ZDIFF=2;
        }

        private void mnu4_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnu4.Checked=true;
	    ZDIFF=4;
        }

        private void mnu6_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnu6.Checked=true;
	    ZDIFF=6;
        }

        private void mnu8_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnu8.Checked=true;
	    ZDIFF=8;
        }

        private void mnu10_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnu10.Checked=true;
	    ZDIFF=10;
        }

        private void mnun8_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnun8.Checked=true;
	    ZDIFF=-8;
        }

        private void mnun10_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnun10.Checked=true;
	    ZDIFF=-10;
        }

        private void mnun15_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnun15.Checked=true;
	    ZDIFF=-15;
        }

        private void mnun20_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnun20.Checked=true;
	    ZDIFF=-20;
        }

        private void mnu15_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnu15.Checked=true;
	    ZDIFF=15;
        }

        private void mnu20_Click(object sender, EventArgs e)
        {
	    resetmnu();
	    mnu20.Checked=true;
	    ZDIFF=20;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The timer starts disabled until the constructor sets T and enables
        /// it, block zoom starts checked, txtOut starts hidden, and +4 is the checked adder to
        /// match ZDIFF.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pbox = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.txtOut = new System.Windows.Forms.RichTextBox();
            this.chkBlock = new System.Windows.Forms.CheckBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtZoom = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.ZOOMADDER = new System.Windows.Forms.ToolStripMenuItem();
            this.mnun20 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnun15 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnun10 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnun8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnun6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnun4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnun2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu10 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu15 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu20 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.pbox)).BeginInit();
            this.menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbox
            // 
            this.pbox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbox.Location = new System.Drawing.Point(68, 27);
            this.pbox.Name = "pbox";
            this.pbox.Size = new System.Drawing.Size(920, 616);
            this.pbox.TabIndex = 0;
            this.pbox.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 24);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(979, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // txtOut
            // 
            this.txtOut.Location = new System.Drawing.Point(105, 51);
            this.txtOut.Name = "txtOut";
            this.txtOut.Size = new System.Drawing.Size(649, 242);
            this.txtOut.TabIndex = 2;
            this.txtOut.Text = "";
            this.txtOut.Visible = false;
            // 
            // chkBlock
            // 
            this.chkBlock.AutoSize = true;
            this.chkBlock.Checked = true;
            this.chkBlock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBlock.Location = new System.Drawing.Point(17, 301);
            this.chkBlock.Name = "chkBlock";
            this.chkBlock.Size = new System.Drawing.Size(15, 14);
            this.chkBlock.TabIndex = 3;
            this.chkBlock.UseVisualStyleBackColor = true;
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(5, 518);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(47, 42);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtZoom
            // 
            this.txtZoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZoom.Location = new System.Drawing.Point(5, 352);
            this.txtZoom.Name = "txtZoom";
            this.txtZoom.Size = new System.Drawing.Size(36, 20);
            this.txtZoom.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 375);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Zoom";
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(-2, 318);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Block Zoom";
            // 
            // ZOOMADDER
            // 
            this.ZOOMADDER.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnun20,
            this.mnun15,
            this.mnun10,
            this.mnun8,
            this.mnun6,
            this.mnun4,
            this.mnun2,
            this.mnu0,
            this.mnu2,
            this.mnu4,
            this.mnu6,
            this.mnu8,
            this.mnu10,
            this.mnu15,
            this.mnu20});
            this.ZOOMADDER.Name = "ZOOMADDER";
            this.ZOOMADDER.Size = new System.Drawing.Size(77, 20);
            this.ZOOMADDER.Text = "Zoom Adder";
            // 
            // mnun20
            // 
            this.mnun20.Name = "mnun20";
            this.mnun20.Size = new System.Drawing.Size(105, 22);
            this.mnun20.Text = "-20";
            this.mnun20.Click += new System.EventHandler(this.mnun20_Click);
            // 
            // mnun15
            // 
            this.mnun15.Name = "mnun15";
            this.mnun15.Size = new System.Drawing.Size(105, 22);
            this.mnun15.Text = "-15";
            this.mnun15.Click += new System.EventHandler(this.mnun15_Click);
            // 
            // mnun10
            // 
            this.mnun10.Name = "mnun10";
            this.mnun10.Size = new System.Drawing.Size(105, 22);
            this.mnun10.Text = "-10";
            this.mnun10.Click += new System.EventHandler(this.mnun10_Click);
            // 
            // mnun8
            // 
            this.mnun8.Name = "mnun8";
            this.mnun8.Size = new System.Drawing.Size(105, 22);
            this.mnun8.Text = "-8";
            this.mnun8.Click += new System.EventHandler(this.mnun8_Click);
            // 
            // mnun6
            // 
            this.mnun6.Name = "mnun6";
            this.mnun6.Size = new System.Drawing.Size(105, 22);
            this.mnun6.Text = "-6";
            this.mnun6.Click += new System.EventHandler(this.mnun6_Click);
            // 
            // mnun4
            // 
            this.mnun4.Name = "mnun4";
            this.mnun4.Size = new System.Drawing.Size(105, 22);
            this.mnun4.Text = "-4";
            this.mnun4.Click += new System.EventHandler(this.mnun4_Click);
            // 
            // mnun2
            // 
            this.mnun2.Name = "mnun2";
            this.mnun2.Size = new System.Drawing.Size(105, 22);
            this.mnun2.Text = "-2";
            this.mnun2.Click += new System.EventHandler(this.mnun2_Click);
            // 
            // mnu0
            // 
            this.mnu0.Name = "mnu0";
            this.mnu0.Size = new System.Drawing.Size(105, 22);
            this.mnu0.Text = "0";
            this.mnu0.Click += new System.EventHandler(this.mnu0_Click);
            // 
            // mnu2
            // 
            this.mnu2.Name = "mnu2";
            this.mnu2.Size = new System.Drawing.Size(105, 22);
            this.mnu2.Text = "+2";
            this.mnu2.Click += new System.EventHandler(this.mnu2_Click);
            // 
            // mnu4
            // 
            this.mnu4.Checked = true;
            this.mnu4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnu4.Name = "mnu4";
            this.mnu4.Size = new System.Drawing.Size(105, 22);
            this.mnu4.Text = "+4";
            this.mnu4.Click += new System.EventHandler(this.mnu4_Click);
            // 
            // mnu6
            // 
            this.mnu6.Name = "mnu6";
            this.mnu6.Size = new System.Drawing.Size(105, 22);
            this.mnu6.Text = "+6";
            this.mnu6.Click += new System.EventHandler(this.mnu6_Click);
            // 
            // mnu8
            // 
            this.mnu8.Name = "mnu8";
            this.mnu8.Size = new System.Drawing.Size(105, 22);
            this.mnu8.Text = "+8";
            this.mnu8.Click += new System.EventHandler(this.mnu8_Click);
            // 
            // mnu10
            // 
            this.mnu10.Name = "mnu10";
            this.mnu10.Size = new System.Drawing.Size(105, 22);
            this.mnu10.Text = "+10";
            this.mnu10.Click += new System.EventHandler(this.mnu10_Click);
            // 
            // mnu15
            // 
            this.mnu15.Name = "mnu15";
            this.mnu15.Size = new System.Drawing.Size(105, 22);
            this.mnu15.Text = "+15";
            this.mnu15.Click += new System.EventHandler(this.mnu15_Click);
            // 
            // mnu20
            // 
            this.mnu20.Name = "mnu20";
            this.mnu20.Size = new System.Drawing.Size(105, 22);
            this.mnu20.Text = "+20";
            this.mnu20.Click += new System.EventHandler(this.mnu20_Click);
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZOOMADDER});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(979, 24);
            this.menuStrip2.TabIndex = 9;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PapayaWhip;
            this.ClientSize = new System.Drawing.Size(979, 660);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtZoom);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.chkBlock);
            this.Controls.Add(this.txtOut);
            this.Controls.Add(this.pbox);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.menuStrip2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "SamplePoint Tracker v1.54";
            ((System.ComponentModel.ISupportInitialize)(this.pbox)).EndInit();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
