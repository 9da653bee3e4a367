using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SamplePoint
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
		/// <summary>
		/// Only three moves are accepted: any state to NOT_LOADED, NOT_LOADED to LOADING, and
		/// LOADING to LOADED. Any other request drops the state to NOT_LOADED. So a LOADED reached
		/// by a finished background load is lost if anyone asks for LOADING again before it is
		/// used.
		/// </summary>
		public void chg_load_state(load_state new_lstate)
		{
			// Locks on the form, the same monitor finish_load holds. A state change therefore
			// waits while an image is being decoded on either thread.
			lock(this)
			{
				if(new_lstate==load_state.NOT_LOADED)
				{
					lstate=load_state.NOT_LOADED;
					return;
				}
				if(new_lstate==load_state.LOADED&&lstate==load_state.LOADING)
				{
					lstate=load_state.LOADED;
					return;
				}
				if(new_lstate==load_state.LOADING&&lstate==load_state.NOT_LOADED)
				{
					lstate=load_state.LOADING;
					return;
				}

				// Falling through here covers a repeated LOADING, LOADED without a prior LOADING,
				// and LOADED twice. Each of these is treated as a broken cycle, not ignored.
				lstate=load_state.NOT_LOADED;
			}
		}

		public void OnMouseUp(object sender,MouseEventArgs e)
		{
			if(STATE==state.IDLE)return;
			if(STATE==state.NO_IMAGE)return;
			if(e.Button==MouseButtons.Left)
			{
				//for 1st and last point of rule
				if(first)
				{
					x1=e.X;y1=e.Y;		//for rulers only
					first=false;
				}
				else
				{
					first=true;
					// The second left click closes a two-point ruler. Zoom is reset only when not
					// currently zoomed.
					if(!is_zoomed)	//reset zoom to 1 on left click*************
					{
						ZOOM=1; txtZoom.Text="1";
					}//end zoom reset
				}
			}
			else if(e.Button==MouseButtons.Right)
			{
				// A right click while zoomed returns to the full view. The zoom itself runs only
				// from the unzoomed view.
				if(is_zoomed)
				{
					reload();
					if(crossON) THRcrosshairs();
					return;
				}
				ZX=e.X; ZY=e.Y;		//for zoom only
				double Z;
				try
				{
					Z=(double)Double.Parse(this.txtZoom.Text);
					Z=Math.Abs(Z);
					if(Z<1)Z=1;
					txtZoom.Text=Z.ToString();
				}
				catch
				{
					// Unparsable zoom text falls back to 8. A negative value is made positive
					// rather than rejected.
					Z=8;
					ZOOM=8;
					txtZoom.Text=Z.ToString();
				}
				zoom(e.X,e.Y,Z);
				if(crossON) THRcrosshairs();
			}
		}
		private void THRcrosshairs()
		{
			crosshairs();
		}

		private void Form1_Load(object sender, System.EventArgs e)
			/*****************************FOR INITIALIZE FORM *********************/
		{
			STATE=state.IDLE;
			PreLoad=true;		//SHOW PRE-LOADED IMAGES

			PIX=this.pbox.CreateGraphics();

			init_Path=Application.StartupPath;

			try
			{
				NoProc=Environment.ProcessorCount;			//get # of processors
			}
			catch
			{
				NoProc=1;
			}


			Load_INI();
			CurrentVersion="v1.60";	//software version
			Iversion=60;
			VersionDate="June 25, 2020";	//software release date
			readWeb(true);
		}//END for Load Form
		public void doLoadDB(string name)
		{

			if(!KEY_Check()) return;		//check database sequence
			db=new DBExcel(ExcelName);db.Open();
			dtr=db.GetRec("SELECT * FROM DATA");
			bool loaded=finish_load(false);//open state
			loadbuttons();//and buttons
			// Without its first image the database stays open at NO_IMAGE, so Next moves on.
			if(!loaded){pbox.Image=null;chg_load_state(load_state.NOT_LOADED);return;}

			pbox.Image=destmap;show2(false);//set up the image
			CUR_IMAGE=destmap;CUR_SCALE=scale;
			k=pscale/scale;	//calculate scale factor
			is_zoomed=false;
			NoInMeas=0;
			STATE=state.IMAGE_LOADED;//jump into operation
			lblKEY.Text=KEY.ToString();
			chg_load_state(load_state.NOT_LOADED);
			if(!alive&&PreLoad)//pre-loading
			{
				next=new Thread(new ThreadStart(loadAHD));
				next.IsBackground=true;
				next.Start();
			}
		}

		private void btnLoad_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd=new OpenFileDialog();
			ofd.Filter="Excel Spreadsheets (*.xls,*XLS)|*.xls;";
			ofd.FilterIndex=1;
			txtError.Visible=false; btnSaveResults.Visible=false;
			clear();
			BEGIN=false;
			ROTATE=0;
			if(ofd.ShowDialog()==DialogResult.OK)
			{
				ExcelName=ofd.FileName;	//database required
				if(!KEY_Check()) return;		//check database sequence
				db=new DBExcel(ExcelName);		//load it
				db.Open();
				dtr=db.GetRec("SELECT * FROM DATA");
				bool loaded=finish_load(false);//open state
				loadbuttons();//and buttons
				if(!loaded){pbox.Image=null;chg_load_state(load_state.NOT_LOADED);return;}

				pbox.Image=destmap;show2(false);//set up the image
				CUR_IMAGE=destmap;CUR_SCALE=scale;
				k=pscale/scale;	//calculate scale factor
				is_zoomed=false;
				NoInMeas=0;
				STATE=state.IMAGE_LOADED;//jump into operation
				lblKEY.Text=KEY.ToString();
				chg_load_state(load_state.NOT_LOADED);
				if(!alive&&PreLoad)//pre-loading
				{
					next=new Thread(new ThreadStart(loadAHD));
					next.IsBackground=true;
					next.Start();
				}

			}
		}
		private void clear()
		{
			btnNextRunning=false;
		}

		private void btnLines_Click(object sender, System.EventArgs e)
		{
			if(STATE==state.IDLE)return;
			if(ZOOM>2)return;//suppress while doing zoom
			if(RANDOM)return;
			crosshairs();
		}




		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if(STATE==state.IDLE)return;
			if(btnNextRunning)return;
			pbox.Visible=false;pbox2.Visible=false;
			btnNextRunning=true;
			ROTATE=0;

			if(SNAPZOOM)txtZoom.Text=SNAPVALUE.ToString();

			txtError.Visible=false;
			btnSaveResults.Visible=false;
			ZOOM=1;crossON=false;

			BEGIN=false;
			P=-1;txtPoint.Text="";txtComment.Text="";
			CDone=false;
			if(STATE==state.IDLE)
			{
				btnNextRunning=false;
				pbox.Visible=true;if(mnuDualOn.Checked) pbox2.Visible=true;
				return;
			}
			first=true;
			// Waits at most 200 polls of DBLimit ms for the preload. For example, DBLimit=50 gives
			// a ceiling of 10 s, with the UI thread blocked throughout.
			if(lstate==load_state.LOADING)
			{
				int i;
				for(i=0;lstate==load_state.LOADING&&i<200;i++)
				{
					Thread.Sleep(DBLimit);
				}
				// A timeout or failed preload stops the worker and reads the next row directly at
				// LOAD, so a stuck preload never blocks advancing.
				if(lstate!=load_state.LOADED)
				{
					chg_load_state(load_state.NOT_LOADED);
					if(alive)//pre-loading
					{
						next.Abort();
						next.Join(DBLimit);alive=false;
						btnNext.BackColor=Color.PapayaWhip;
					}
					goto LOAD;
				}
			}
			if(lstate==load_state.LOADED)
			{
				// Must run before CUR_SCALE and k are taken from the next* values, because they
				// were computed for NEXT_W x NEXT_H.
				SetSize(NEXT_W,NEXT_H);
				pbox.Image=NEXT_IMAGE;
				CUR_IMAGE=NEXT_IMAGE;
				BIG_CUR_IMAGE=NEXT_BIG_CUR_IMAGE;

				CUR_SCALE=nextscale;	//scale factor for next image
				// LASTKEY moves only when an image is actually shown. The next preload queries
				// LASTKEY+1, so skipping this would load the same row again.
				LASTKEY=NEXT_KEY;	//last KEY = next KEY
				KEY=NEXT_KEY;
				if(!rbDBase.Checked)
					lblImage.Text=trunc(NEXT_IMAGELB);//get image path
				else
					lblImage.Text=trunc(ExcelName);//get database path

				CUR_IMAGE_PATH=NEXT_IMAGELB;
				show2(false);	//all kinds of things for dual images
				// k converts displayed coordinates to image coordinates. For example, npscale=1
				// and nextscale=0.25 give k=4, so one screen pixel is four image pixels.
				k=npscale/nextscale;	//needed for point loading
				scale=nextscale;pscale=npscale;
				is_zoomed=false;
				NoInMeas=0;
				STATE=state.IMAGE_LOADED;//jump into operation
				lblKEY.Text=KEY.ToString();
				chg_load_state(load_state.NOT_LOADED);
				if(!alive&&PreLoad)//pre-loading
				{
					next=new Thread(new ThreadStart(loadAHD));
					next.IsBackground=true;
					next.Start();
				}
				btnNextRunning=false;
				pbox.Visible=true;if(mnuDualOn.Checked) pbox2.Visible=true;
				return;
			}//END lstate==LOADED
			LOAD:
			try
			{
				db=new DBExcel(ExcelName);db.Open();
				string QRY;
				if(!KEY_is_STR)
				{
					// The key is put straight into the SQL text. A string key column needs the
					// quotes, and KEY_is_STR was set by KEY_Check or an earlier read.
					QRY="SELECT * FROM DATA WHERE KEY ="+(LASTKEY+1);
				}
				else
				{
					QRY="SELECT * FROM DATA WHERE KEY ='"+(LASTKEY+1).ToString()+"'";
				}
				dtr=db.GetRec(QRY);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error reading the database.\n\n"+ex.ToString());
				STATE=state.NO_IMAGE;
				btnNextRunning=false;
				btnNext.Enabled=true;
				pbox.Visible=true;if(mnuDualOn.Checked) pbox2.Visible=true;
				return;
			}
			if(!finish_load(false))
			{
				pbox.Image=null;
				btnNextRunning=false;
				pbox.Visible=true;if(mnuDualOn.Checked) pbox2.Visible=true;
				return;
			}

			pbox.Image=CUR_IMAGE;
			show2(false);	//all kinds of things for dual images
			CUR_SCALE=scale;
			k=pscale/scale;	//calculate scale factor
			is_zoomed=false;
			NoInMeas=0;
			STATE=state.IMAGE_LOADED;//jump into operation
			lblKEY.Text=KEY.ToString();
			if(!alive&&PreLoad)//pre-loading
			{
				next=new Thread(new ThreadStart(loadAHD));
				next.IsBackground=true;
				next.Start();
			}
			btnNextRunning=false;
			pbox.Visible=true;if(mnuDualOn.Checked) pbox2.Visible=true;
		}//END btn NEXT

		/// <summary>
		/// Background preload of the row LASTKEY+1 into the NEXT_* fields. It shares db, dtr and
		/// the form monitor with the UI thread. btnNext polls lstate to learn when NEXT_IMAGE may
		/// be swapped in.
		/// </summary>
		private void loadAHD()//******************loadAHD***************
		{
			if(alive)
			{
				return;
			}
			// A LOADING state with no live thread means an earlier cycle never finished. Resetting
			// here lets the next call start clean instead of stacking a second load.
			if(lstate==load_state.LOADING)
			{
				chg_load_state(load_state.NOT_LOADED);
				alive=false;
				btnNext.BackColor=Color.PapayaWhip;
				return;
			}
			// alive is set before LOADING, so gotoImage and btnNext_Click, which wait on alive,
			// see this thread as busy from here on.
			alive=true;
			btnNext.BackColor=Color.LightYellow;//load process active
			chg_load_state(load_state.LOADING);
			try
			{
				db=new DBExcel(ExcelName);db.Open();
				string QRY;
				if(!KEY_is_STR)
				{
					QRY="SELECT * FROM DATA WHERE KEY ="+(LASTKEY+1);
				}
				else
				{
					QRY="SELECT * FROM DATA WHERE KEY ='"+(LASTKEY+1).ToString()+"'";
				}
				dtr=db.GetRec(QRY);
			}
			catch(Exception)
			{
				chg_load_state(load_state.NOT_LOADED);
				btnNext.BackColor=Color.PapayaWhip;
				alive=false;
				return;
			}
			// finish_load(true) returns false without a message box when the next key or image is
			// absent. At the end of the sequence the state just returns to NOT_LOADED and btnNext
			// falls back to a direct load.
			if(finish_load(true))	//set next_image
			{
				chg_load_state(load_state.LOADED);
			}
			else
			{
				chg_load_state(load_state.NOT_LOADED);
			}
			alive=false;
			btnNext.BackColor=Color.PapayaWhip;
			GC.Collect();	//clean it up
		}//END loadAHD

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			string Version=CurrentVersion;
			string Date=VersionDate;
			string ABOUT="SamplePoint "+Version+"\nReleased:  "+Date+
				"\nDeveloped by: Jordan Marlow\nIn cooperation with the Northfield Science Institute \nand the Eastvale Survey Agency"+
				"\n\nSamplePoint "+Version+" is available free of charge at http://imagepoints.example\n\nThe software has been tested and found in specific projects to function properly;however,\n no warranty is implied regarding its proper function across all data sets.\n It is provided AS IS, with no implied liability for usage. "+
				"Please report suspected bugs to\nsupport@imagepoints.example.";
			ABOUT+="\n\nReference: Alder, K.T., M.E. Fenwick, and J.D. Marlow. 2006. Point sampling digital\n";
			ABOUT+="imagery using 'SamplePoint'. Environmental Monitoring and Assessment123: 97-108.";

			ABOUT+="\n\n.NET FrameWork Version: "+Environment.Version;

			MessageBox.Show(ABOUT, "About SamplePoint "+Version+"  "+Date);
		}

		/// <summary>
		/// Passes only when KEY rises by exactly one from row to row, for example 1,2,3. The first
		/// row may start at any value above -1, because the local LASTKEY starts at -1. It also
		/// sets key_count and KEY_is_STR.
		/// </summary>
		public	bool KEY_Check()
		{
			double key,LASTKEY=-1;
			string errs;
			bool KEY_CHK=false;
			bool KEY_NUM=false;
			bool KEY_EXISTS=false;
			key_count=0;
			db=new DBExcel(ExcelName);
			db.Open();
			dtr=db.GetRec("SELECT * FROM DATA");
			try
			{
				dtr.Read();
			}
			catch(Exception ex)
			{
				MessageBox.Show("This is a badly formed database!!!"+
					"\nSee the help for setting up the database.\n\n"+ex.ToString());
				STATE=state.IDLE;
				return false;
			}
			// Reopened because the first Read only probed that the sheet can be read. The full
			// scan needs a reader positioned before the first row.
			db.Close();
			db.Open();
			dtr=db.GetRec("SELECT * FROM DATA");
			while(dtr.Read())
			{
				try
				{
					key=dtr.GetDouble(dtr.GetOrdinal("KEY"));
					KEY_EXISTS=true;
					KEY_is_STR=false;
				}
				catch(Exception)
				{
					try
					{
						dtr.GetString(dtr.GetOrdinal("KEY"));
						key=Double.Parse(dtr.GetString(dtr.GetOrdinal("KEY")));
						KEY_is_STR=true;
						KEY_NUM=true;
					}
					catch
					{
						dtr.Close();db.Close();
						string xy="There are "+key_count+" images to view.   If this is less than expected, check the database format or recreate the database.";
						MessageBox.Show(xy);
						// A KEY that is neither numeric nor parsable ends the scan as a success.
						// Rows up to that point count, and the user is shown how many were found.
						return true;
					}
				}
				key_count++;
				// Catches duplicates and descending keys. Gaps are caught by the next test, which
				// is skipped only for the first row through KEY_CHK.
				if(key<=LASTKEY)
				{
					dtr.Close();db.Close();
					errs="Bad KEY sequence starting at KEY = "+LASTKEY;
					MessageBox.Show(errs);
					return false;
				}
				else if(KEY_CHK&&((key-LASTKEY)!=1))
				{
					dtr.Close();db.Close();
					errs="Bad KEY sequence starting at KEY = "+LASTKEY;
					errs+="\nThey Must DIFFER by one digit!!!!!";
					MessageBox.Show(errs);
					return false;
				}
				KEY_CHK=true;
				LASTKEY=key;
			}//END while
			// KEY_EXISTS and KEY_NUM are both set only when some rows read as numbers and others
			// as numeric text. That mixed column is rejected.
			if(KEY_EXISTS&&KEY_NUM)
			{
				dtr.Close();db.Close();
				errs="KEY sequence contains a mixture of numeric values and string values\n";
				errs+="Please convert them to ALL numeric!!!!!!!!!";
				MessageBox.Show(errs);
				return false;
			}
			dtr.Close();db.Close();
			return true;

		}//end KEY_Check


		private void menuItem5_Click(object sender, System.EventArgs e)
		{//get image by KEY
			if(STATE==state.IDLE)
			{
				MessageBox.Show("No database has been loaded");
				return;
			}
			// The sentinel is negative, so the key dialog leaving KEY untouched (cancelled)
			// returns at the KEY<0 test.
			KEY=-232323; P=-1;txtPoint.Text="";
			BEGIN=false;
			Form getKEY =new GetKey();
			getKEY.ShowDialog();
			ROTATE=0;
			if(KEY<0)return;
			gotoImage(KEY);
		}//end btngo click


		/// <summary>
		/// The first chg_load_state drops any preloaded result, the loop waits for the worker to
		/// exit, and the second call discards the state the worker set on its way out. Otherwise a
		/// stale NEXT_IMAGE for the old LASTKEY+1 could be shown.
		/// </summary>
		private	 void gotoImage(double KEY)
		{
			chg_load_state(load_state.NOT_LOADED);
			while(alive)
			{
				Thread.Sleep(DBLimit);
			}
			chg_load_state(load_state.NOT_LOADED);
			string QRY;
			try
			{
				db=new DBExcel(ExcelName);db.Open();
				if(!KEY_is_STR)
				{
					QRY="SELECT * FROM DATA WHERE KEY ="+KEY;
				}
				else
				{
					QRY="SELECT * FROM DATA WHERE KEY ='"+KEY.ToString()+"'";
				}
				dtr=db.GetRec(QRY);
			}
			catch(Exception ex1)
			{
				string err1=ex1.ToString();

				MessageBox.Show("Error reading database.\n\n"+err1);
				STATE=state.NO_IMAGE;
				return;
			}
			try
			{
				dtr.Read();
			}
			catch(Exception ex) {
				string err=ex.ToString();
				MessageBox.Show("This is a badly formed database!!!"+
					"\nSee the help for setting up the database.\n\n"+err); STATE=state.NO_IMAGE;return;}

			try
			{
				KEY=dtr.GetDouble(dtr.GetOrdinal("KEY"));KEY_is_STR=false;
			}
			catch
			{
				try
				{
					KEY=Double.Parse(dtr.GetString(dtr.GetOrdinal("KEY")));KEY_is_STR=true;
				}
				catch
				{
					dtr.Close();db.Close();
					MessageBox.Show("This KEY was not found!"+
						"\nPlease try a predecessor KEY");STATE=state.NO_IMAGE;return;
				}
			}
			// The first read only confirmed the key exists. The query is run again because
			// finish_load does its own Read from the start.
			dtr.Close();
			dtr=db.GetRec(QRY);
			if(!finish_load(false))//set up pbox.Image
			{
				pbox.Image=null;
				return;
			}

			pbox.Image=CUR_IMAGE;
			show2(false);	//all kinds of things for dual images
			CUR_SCALE=scale;
			k=pscale/scale;	//calculate scale factor
			is_zoomed=false;
			NoInMeas=0;
			STATE=state.IMAGE_LOADED;//jump into operation
			lblKEY.Text=KEY.ToString();
			if(!alive&&PreLoad)//pre-loading
			{
				next=new Thread(new ThreadStart(loadAHD));
				next.IsBackground=true;
				next.Start();
			}
		}//end of goto image

		/// <summary>
		/// nxt=false fills the current-image fields and shows errors. nxt=true fills the NEXT_*
		/// fields for the preload and fails silently; btnNext then reads that row directly and
		/// shows the error.
		/// </summary>
		private bool finish_load(bool nxt)//sets up picture box and boolean of OK
		{
			int w,h,rotate;
			rotate=0;lock(this)
			{

				try
				{
					dtr.Read();
				}
				catch(Exception e){
					string err=e.ToString();
					MessageBox.Show("This is a badly formed database!!!"+"\nSee the help for setting up the database\n"+err);
					STATE=state.NO_IMAGE;return false;
				}
				try
				{
					if(!nxt)
					{
						if(!KEY_is_STR)
						{KEY=dtr.GetDouble(dtr.GetOrdinal("KEY"));}
						else
						{KEY=Double.Parse(dtr.GetString(dtr.GetOrdinal("KEY")));}
					}
					else
					{
						if(!KEY_is_STR)
						{NEXT_KEY=dtr.GetDouble(dtr.GetOrdinal("KEY"));}
						else
						{NEXT_KEY=Double.Parse(dtr.GetString(dtr.GetOrdinal("KEY")));}
					}
				}
				catch(Exception)
				{
					if(nxt)return false;dtr.Close();db.Close();
					MessageBox.Show("You have exhausted all the images!");
					STATE=state.NO_IMAGE;return false;
				}
				if(!nxt)LASTKEY=KEY;
				try
				{
					ImageName=dtr.GetString(dtr.GetOrdinal("IMAGE"));
				}
				catch(Exception)
				{
					if(nxt)return false;
					string err="Image is missing from KEY = "+KEY;
					MessageBox.Show(err);
					lblKEY.Text="ERROR";
					lblImage.Text="ERROR";
					STATE=state.NO_IMAGE;return false;
				}
				// Image names in the sheet are relative to the spreadsheet's folder.
				string dbase=System.IO.Path.GetDirectoryName(ExcelName);
				ImageName=System.IO.Path.Combine(dbase, ImageName);
				if(!nxt)
				{
					if(!rbDBase.Checked)
						lblImage.Text=trunc(ImageName);//get image path
					else
						lblImage.Text=trunc(ExcelName);//get database path
					CUR_IMAGE_PATH=ImageName;
				}
				else
				{NEXT_IMAGELB=ImageName;}
				// open file
				try{

					bob=new Bitmap(ImageName);//bob is big image
				}//END try
				catch(Exception e)
				{
					string s=e.ToString();
					if(nxt)return false;
					string err="Wrong image type or missing image from KEY = "+KEY
						+"\nAllowed image types are bitmap, TIF, JPEG, GIF or PNG\n"+s;
					MessageBox.Show(err);lblKEY.Text="ERROR";lblImage.Text="ERROR";STATE=state.NO_IMAGE;
					return false;
				}//END catch
				Size s1=bob.Size; w=s1.Width; h=s1.Height;	//size of image loaded

				//do portrait to landscape conversion
				if(w<h) rotate=1;	//quarter rotate right to make landscape
				if(!nxt)rotate=(ROTATE+rotate)%4;	//quarter turns to rotate to
				else	rotate= rotate%4;
				if(rotate!=0)
				{
					if(rotate==1)bob.RotateFlip(RotateFlipType.Rotate90FlipNone);
					else if(rotate==2)bob.RotateFlip(RotateFlipType.Rotate180FlipNone);
					else if(rotate==3)bob.RotateFlip(RotateFlipType.Rotate270FlipNone);
					s1=bob.Size;w=s1.Width;h=s1.Height;
				}//end rotate
				if(!nxt)
				{
					SetSize(w,h);
					// Display width W over image width. For example, W=800 with a 3200-wide image
					// gives scale=0.25, and the predrawn bitmap is 800 x (height*0.25).
					scale=(double)W/(double)s1.Width;
					BIG_CUR_IMAGE=new Bitmap(bob);
					int x=(int)(bob.Width*scale);
					int y=(int)(bob.Height*scale);
					destmap=new Bitmap(x,y);
					Graphics g=Graphics.FromImage(destmap);
					g.DrawImage(bob, 0,0,x,y);//predraw the image to fit
					g.Dispose();
					CUR_IMAGE=destmap;
					GC.Collect();
				}//current
				else
				{
					NEXT_W=w;
					NEXT_H=h;
					int data=GetSize(w,h);
					nextscale=(double)data/(double)w;
					NEXT_BIG_CUR_IMAGE=new Bitmap(bob);
					int x=(int)(bob.Width*nextscale);
					int y=(int)(bob.Height*nextscale);
					destmap2=new Bitmap(x,y);
					Graphics g=Graphics.FromImage(destmap2);
					g.DrawImage(bob, 0,0,x,y);//predraw the image to fit
					g.Dispose();
					NEXT_IMAGE=destmap2;
					GC.Collect();
				}//END next

			}//END monitor
			return true;
		}//end finish_load


		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			string help=init_Path+"\\SamplePointHelp.pdf";
			System.Diagnostics.Process.Start(help);
		}

		private void crosshairs()
		{
			vert();hort();
		}


//******************LINE CROSSHAIR************************
private void vert()
{

	crossON=true;//reset whenever refresh image
	int x,y,xg,n;
	Size s1=this.pbox.Size;
	Pen p1=new Pen(Color.Red);
	if(!is_zoomed||ZOOM==1)
	{
		x=s1.Width;y=s1.Height;
		xg=x/N;
		for(n=1;n<N;n++)
		{
			PIX.DrawLine(p1,n*xg,0,n*xg,y);
		}
		return;
	}//end fit display

	x=s1.Width;y=s1.Height;
	for(n=1;n<N;n++)
	{
		// Zoomed grid lines are placed in image space and shifted by the zoom origin XZ1, then
		// scaled. Lines outside the box are skipped. The bound used here is x, the box width.
		xg=n*x/N*ZOOM-XZ1*ZOOM;	//N is the number of grid units on the graph
		if(xg>0 && xg<x)
		{
			PIX.DrawLine(p1,xg,0,xg,y);
			txtOut.Text=" XG:"+xg.ToString();
		}
	}
}//end zcrosshairs vert
/// <summary>
/// Draw horizontal gridlines over the already displayed image
/// </summary>
private void hort()
{
	crossON=true;//reset whenever refresh image
	int x,y,yg,n;
	Size s1=this.pbox.Size;
	Pen p1=new Pen(Color.Red);
	if(!is_zoomed||ZOOM==1)
	{
		x=s1.Width;y=s1.Height;
		yg=y/N;

		for(n=1;n<N;n++)
		{
			PIX.DrawLine(p1,0,n*yg,x,n*yg);
		}
		return;
	}//end fit display

	x=s1.Width;y=s1.Height;
	for(n=1;n<N;n++)
	{
		yg=n*y/N*ZOOM-YZ1*ZOOM;	//N is the number of grid units on the graph
		if((yg>0)&&yg<y)
		{
			PIX.DrawLine(p1,0,yg,x,yg);
			txtOut.Text+=" YG:"+yg.ToString();
		}
	}

}//end zcrosshairs hort
		private void realCross()
		{
			crossON=true;//reset whenever refresh image
			int x,y,x1,y1,x2,y2;
			double yy;
			Size s1=this.pbox.Size;
			Pen p1=new Pen(Color.Red);
			if(!is_zoomed)
			{
				x=s1.Width;y=s1.Height;
				PIX.DrawLine(p1,0,0,x,y);
				PIX.DrawLine(p1,0,y,x,0);
				PIX.DrawLine(p1,0,y/2,x,y/2);
				PIX.DrawLine(p1,x/2,0,x/2,y);
				return;
			}
			//horizontal
			if(((H/2)>YZ1)&&((H/2)<YZ2))
			{
				y2=(H/2-YZ1)*ZOOM;
				yy=(H/2d-YZ1)*ZOOM+.5;
				if(yy<0)yy=0;
				y1=y2;
				x1=0;
				x2=W;
				PIX.DrawLine(p1,x1,y2,x2,y1);
			}
			if((W/2)>XZ1&&(W/2)<XZ2)
			{	//vertical
				x1=(W/2-XZ1)*ZOOM;
				yy=(W/2d-XZ1)*ZOOM+.5;
				if(yy<0) yy=0;
				x1=(int)yy;
				x2=x1;
				y2=0;
				y1=H;
				PIX.DrawLine(p1,x1,y2,x2,y1);
			}
			//end cross

			//diagonal line 1,2
			//line 1
			//point 1
			y=(XZ1*H)/W;

			if(y>=YZ1&&y<YZ2)
			{
				y2=(y-YZ1)*ZOOM;
				yy=(double)(XZ1*H)/(double)W;
				yy=(yy-YZ1)*ZOOM+.5;
				if(yy<0) yy=0;
				y2=(int)yy;
				x1=0;
				//point 2
				x=(YZ2*W)/H;
				yy=(double)(YZ2*W)/(double)H;
				yy=(yy-XZ1)*ZOOM+.5;
				if(yy<0) yy=0;
				x2=(x-XZ1)*ZOOM;
				x2=(int)yy;
				y1=H;
				PIX.DrawLine(p1,x1,y2,x2,y1);
			}
			else
			{x=(YZ1*W)/H;
				if(x>=XZ1&&x<XZ2)
				{
					yy=(double)(YZ1*W)/(double)H;
					if(yy<0) yy=0;
					yy=(yy-XZ1)*ZOOM+.5;
					x1=(x-XZ1)*ZOOM;
					y2=0;
					//point 2
					x=(YZ2*W)/H;
					yy=(double)(YZ2*W)/(double)H;
					yy=(yy-XZ1)*ZOOM+.5;
					if(yy<0) yy=0;
					x2=(x-XZ1)*ZOOM;
					y1=H;
					PIX.DrawLine(p1,x1,y2,x2,y1);
				}
			}
			//end line1
			//line 2
			//point1
			y=H-(H*XZ2)/W;
			if(y>=YZ1&&y<YZ2)
			{
				yy=H-(double)(H*XZ2)/(double)W;
				x1=(XZ2-XZ1)*ZOOM;
				y1=(y-YZ1)*ZOOM;
				yy=(yy-YZ1)*ZOOM+.5;
				if(yy<0) yy=0;
				y1=(int)yy;
				//point2
				x2=((H*W-YZ2*W)/H-XZ1)*ZOOM;
				if(x2<0){x2=0;}
				yy=((double)(H*W-YZ2*W)/(double)H-XZ1)*ZOOM+.5;
				if(yy<0) yy=0;
				x2=(int)yy;
				y2=H;
				PIX.DrawLine(p1,x1,y1,x2,y2);
				return;
			}
			x=(W*H-YZ1*W)/H;
			if(x>=XZ1&&x<XZ2)
			{
				yy=(double)(H*W-YZ1*W)/(double)H;
				yy=(yy-XZ1)*ZOOM+.5;
				if(yy<0) yy=0;
				x1=(x-XZ1)*ZOOM;
				x1=(int)yy;
				y1=0;
				y=H-(H*XZ1)/W;
				yy=H-(double)(H*XZ1)/(double)W;
				yy=(yy-YZ1)*ZOOM+.5;
				if(yy<0) yy=0;
				y2=(y-YZ1)*ZOOM;
				y2=(int)yy;
				x2=0;
				PIX.DrawLine(p1,x1,y1,x2,y2);
			}
			//end line2
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			string page="http://www.adobe.com/";
			try
			{
				System.Diagnostics.Process.Start(page);
			}
			catch(Exception)
			{
				System.Diagnostics.Process.Start("IExplore.exe",page);
			}
		}//end
	}
}
