/*
 * Drives point-by-point inspection of an image: fits the image to the screen, lays out a grid of
 * sample points, and zooms the picture box onto each point in turn. btnBegin_Click starts a run,
 * saving ROTATE, WIDTH and HEIGHT to the DATA table or, in training mode, reading them back
 * through SetSize and getSavedData. moveOne and btnBack_Click then step P through the grid. Each
 * step calls reload to restore the full image and then zoom to crop around the point, so reload
 * must come first. The form-wide STATE, BEGIN, P, N, ZOOM, scale, W/H and the XZ1..YZ2 window tie
 * the methods together. Key handlers map letters and number pad keys to numbered actions and arrow
 * keys to zoom steps, and grid menu items reset N and force a fresh start.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SamplePoint
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Crops BIG_CUR_IMAGE to a window 1/Z of its size centred on the display point (X, Y),
		/// stretches that crop to fill pbox, then hands off to zoom2. Example: a 2000 px wide
		/// image, Z = 8 and scale 0.5 give zwidth 250; X = 400 maps to image x 800, so sx = 800 -
		/// 125 = 675, and XZ1..XZ2 = 338..463 in display pixels.
		/// </summary>
		private void zoom(int X, int Y, double Z)
		{
			// With no database or image there is nothing to crop, and the state is left untouched.
			if(STATE == state.NO_DATABASE || STATE == state.NO_IMAGE)
				return;

			clear();
		
			int width, height;
			double ClickScale;

			double tmp_scale;
			int zwidth, sx, i, sy;
			int tmpZX, tmpZY;			
			
			// These values are saved before scale changes. zoom2 gets the values from before this
			// call, and BigZoom gets the scale from before it.
			first = true;
			tmpZX = ZX;
			tmpZY = ZY;
			tmp_scale = scale;

			// ppp is the integer zoom factor; a Z below 1 truncates to 0 and the divisions by ppp
			// below would fail.
			int ppp = (int) Z;
			ZOOM = (int) Z;			
			is_zoomed = true;

			// Block mode runs BigZoom with the position and scale from before this call, writes
			// its time in ms to txtOut, and returns early. It skips the smooth resize and the
			// STATE and lblKEY updates at the end.
			if(chkBlock.Checked && ZOOM > 4)
			{
				int time = System.Environment.TickCount;

				BigZoom(tmpZX, tmpZY, true, scale);
				txtOut.Text = (System.Environment.TickCount - time).ToString() +" ms";
				zoom2(X, Y, Z, tmp_scale, tmpZX, tmpZY);
				return;
			}

			pbox.Image = BIG_CUR_IMAGE;
			Size s = this.pbox.Image.Size;

			width = s.Width;
			height = s.Height;
			
			// SetSize resizes pbox to fit the full image and sets W, which the new scale below
			// divides by.
			SetSize(width, height);

			ClickScale = (double) width / ppp;
			zwidth = (int) ( ClickScale + 0.5);

			// width / (2 * ppp) is integer division, so the half-window can be up to one pixel
			// short of zwidth / 2.
			ClickScale = X / scale - width / (2 * ppp);
			sx = (int) (ClickScale + 0.5);
			//checking for out of range
			if(sx + zwidth > width)
				sx = width - zwidth;
			if(sx < 0)
				sx = 0;

			// XZ1..XZ2 and YZ1..YZ2 record the cropped window in display coordinates, converted
			// back with the scale that was in force before this zoom.
			XZ1 = (int) (sx * scale + 0.5);
			XZ2 = (int)((sx + zwidth) * scale + 0.5);
			
			// do the same for y
			i = height / ppp;
			ClickScale = Y / scale - height / (2 * ppp);
			sy = (int) (ClickScale + 0.5);
			if( sy < 0)
				sy = 0;
			if( sy + i > height)
				sy = height - i;

			YZ1 = (int) (sy * scale + 0.5);
			YZ2 = (int) ((sy + i) * scale + 0.5);

			// Zoom it..
			// Option 1:  The quick and dirty way...draw rectangle on screen
			Bitmap bmpZoomed = BIG_CUR_IMAGE;
			int iResWidth = zwidth;
			int iResHeight = i;
			Rectangle rectZoom =
				new Rectangle(sx, sy, zwidth,i);

			//Instead of Source.PixelFormat, we need Image.PixelFormat
			Bitmap bmpZoomSection = new Bitmap(rectZoom.Width,rectZoom.Height,
				bmpZoomed.PixelFormat);
			
			//Draw a rectangle using Graphics
			Graphics graphicImage = Graphics.FromImage(bmpZoomSection);
			Rectangle scaledRect = new Rectangle(0, 0, iResWidth, iResHeight);
			graphicImage.DrawImage(bmpZoomed,scaledRect,rectZoom.X,
				rectZoom.Y,rectZoom.Width,rectZoom.Height,GraphicsUnit.Pixel);
			graphicImage.Dispose();

			// show it on the screen...
			pbox.Image = bmpZoomSection;

			// After this line scale maps the cropped section to the display width, so later clicks
			// are read relative to the zoomed view.
			scale = (double) W / (double) bmpZoomSection.Width;

			k = pscale / scale;

			//THIS IS CRAZY (but it works!!)
			//I just resize down first, then up
			//otherwise pixels are lost.
			bmpZoomed = bmpZoomSection;
			// The crop is drawn again into a bitmap the exact size of pbox, so the picture box
			// receives an image that is already the right size.
			int iResWidth2 = pbox.Width;
			int iResHeight2 = pbox.Height;			

			Bitmap bmpZoomed2 = new Bitmap(iResWidth2,iResHeight2);
			Graphics Grap = Graphics.FromImage(bmpZoomed2);
			Grap.DrawImage(bmpZoomed,0,0,bmpZoomed2.Width,bmpZoomed2.Height);
			Grap.Dispose();

			pbox.Image = bmpZoomed2;

			// zoom2 gets the pre-zoom scale and ZX/ZY saved at the top, because scale has been
			// overwritten by now.
			zoom2(X, Y, Z, tmp_scale, tmpZX, tmpZY);
			GC.Collect();

			// A measurement already made keeps its state; every other case drops back to
			// IMAGE_LOADED.
			if(STATE == state.MEAS_MADE)
				STATE = state.MEAS_MADE;
			else
				STATE = state.IMAGE_LOADED;

			lblKEY.Text = KEY.ToString();
		}

		/// <summary>
		/// Returns to the unzoomed image and, if crosshairs are switched on, draws them again over
		/// it.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			reload();

			if(crossON == true)
				THRcrosshairs();
		}

		/// <summary>
		/// Puts CUR_IMAGE back into both picture boxes and restores CUR_SCALE, undoing any zoom.
		/// Navigation code calls this just before zoom so that each crop starts from the full image
		/// and the original scale.
		/// </summary>
		public void reload()
		{
			if(STATE == state.NO_DATABASE || STATE == state.NO_IMAGE)
				return;

			clear();

			pbox.Image = CUR_IMAGE;
			pbox2.Image = CUR_IMAGE;


			scale = CUR_SCALE;
			// k is always pscale / scale, so it must be recomputed whenever scale changes.
			k = pscale / scale;

			is_zoomed = false;

			SetSize(pbox.Image.Width, pbox.Image.Height);
			lblKEY.Text = KEY.ToString();
		}

		/// <summary>
		/// Sets W and H to the largest size that keeps the image's aspect ratio inside the primary
		/// screen's working area less a fixed margin, then resizes pbox. Example: a 3000x2000 image
		/// in a 1180x875 area gives xr 2.54 and yr 2.29, so W stays 1180 and H becomes 787.
		/// </summary>
		private void SetSize(int pwidth, int pheight)
		{

			double yr, xr;
			int maxx;
			int maxy;

			Rectangle screen = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea; 
			maxx = screen.Width;
			maxy = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
			
			// Margins leave room for the window border and the controls around the picture box.
			maxx -= 100;
			maxy -= 125;

			Wmax = maxx;
			Hmax = maxy;

			H = Hmax;
			W = Wmax;

			Xmax = W;
			Ymax = H;

			xr = pwidth / (double) Wmax;
			yr = pheight / (double) Hmax;

			// The axis with the larger ratio limits the fit; only the other dimension is shrunk.
			if(yr > xr)
			{
				W = (int) (pwidth/yr);
				if(W > Wmax)
				{
					W = Wmax;
				}
			}

			else	
			{
				H = (int) (pheight/xr);
				if(H > Hmax)
				{
					H = Hmax;
				}
			}
			// In training mode the saved WIDTH and HEIGHT replace the fitted W and H, so the
			// picture box, and the grid that setXY derives from its size, match what was stored
			// when the image was begun outside training mode.
			if(rbTrain.Checked)
			{
				//Needed b/c some situations call this without calling setStep in TrainingPage
				getSavedData();
			}

			pbox.Width = W;
			pbox.Height = H;
		}

		/// <summary>
		/// Loads ROTATE, WIDTH, HEIGHT and GridSize for the current KEY and applies them to ROTATE,
		/// W, H, N and the grid menu. It returns at the first failure with a message box, leaving
		/// W, H and N as they were.
		/// </summary>
		private void getSavedData()
		{
			while(alive || (next != null && next.IsAlive)) Thread.Sleep(DBLimit);
			db.Open();
			string cmd;
			// Numeric keys go into the SQL as they are; text keys go through KeyLiteral so they
			// are quoted.
			if(!KEY_is_STR)
			{
				cmd = "SELECT * FROM DATA WHERE KEY =" + KEY;
			}
			else
			{
				cmd = "SELECT * FROM DATA WHERE KEY =" + KeyLiteral();
			}
			dtr = db.GetRec(cmd);
			try
			{
				dtr.Read();
			}
			catch
			{
				MessageBox.Show("Can't Load saved data in WIDTH, HEIGHT, and ROTATE");
				return;
			}
			int r, w, h, g;
			string tmp;
			try
			{
				// Each field is read as a double first; if that throws, it is read as a string and
				// parsed as an int, and only when both fail does the method give up.
				r = (int)dtr.GetDouble(dtr.GetOrdinal("ROTATE"));
			}
			catch  //OLD FORMAT
			{
				try
				{
					tmp = (dtr.GetString(dtr.GetOrdinal("ROTATE")));
					r = int.Parse(tmp);
				}
				catch(Exception ee)
				{
					tmp = ee.ToString();
					MessageBox.Show("The necessary data is missing.  Either this is a old Database format,\n" +
						"or the new format was not used by the expert.\nPlease use the newest version.\n\n"+tmp);
					return;
				}
			}
			try
			{
				w = (int)dtr.GetDouble(dtr.GetOrdinal("WIDTH"));
			}
			catch  //OLD FORMAT
			{
				try
				{
					tmp = (dtr.GetString(dtr.GetOrdinal("WIDTH")));
					w = int.Parse(tmp);
				}
				catch(Exception ee)
				{
					tmp = ee.ToString();
					MessageBox.Show("The necessary data is missing.  Either this is a old Database format,\n" +
						"or the new format was not used by the expert.\nPlease use the newest version.\n\n"+tmp);
					return;
				}
			}
			try
			{
				h = (int)dtr.GetDouble(dtr.GetOrdinal("HEIGHT"));
			}
			catch  //OLD FORMAT
			{
				try
				{
					tmp = (dtr.GetString(dtr.GetOrdinal("HEIGHT")));
					h = int.Parse(tmp);
				}
				catch(Exception ee)
				{
					tmp = ee.ToString();
					MessageBox.Show("The necessary data is missing.  Either this is a old Database format,\n" +
						"or the new format was not used by the expert.\nPlease use the newest version.\n\n"+tmp);
					return;
				}
			}
			try
			{
				g = (int)dtr.GetDouble(dtr.GetOrdinal("GridSize"));
			}
			catch(Exception ee)
			{
				tmp = ee.ToString();
				MessageBox.Show("The gridsize is missing.  Was this classifed?\n\n"+tmp);
				return;
			}

			// Zero in any of height, width or grid size means the record was never filled in
			// properly, so nothing is applied.
			if(h == 0 || w == 0 || g == 0)
			{
				MessageBox.Show("Missing Data in WIDTH, HEIGHT or ROTATE,\nTraining WILL NOT WORK.");
				return;
			}

			ROTATE = r;
			W = w;
			H = h;

			clearGrid();
			// The stored value is the number of grid points and gridsize is one more than its
			// square root, because setXY places N-1 points per axis: 25 points gives 6, which
			// gives 5x5 samples.
			switch(g)
			{
				case 25: gridsize = 6; mnu25.Checked = true; break;
				case 36: gridsize = 7; mnu36.Checked = true; break;
				case 49: gridsize = 8; mnu49.Checked = true; break;
				case 64: gridsize = 9; mnu64.Checked = true; break;
				case 81: gridsize = 10; mnu81.Checked = true; break;
				case 100: gridsize = 11; mnu100.Checked = true; break;
				case 144: gridsize = 13; mnu144.Checked = true; break;
				case 225: gridsize = 16; mnu225.Checked = true; break;
				default:  gridsize = 11; MessageBox.Show("Bad GridSize in Database!!"); break;
			}

			N = gridsize; 
			
		}

		// Quotes the text key as a SQL string literal, doubling embedded quotes
		private string KeyLiteral()
		{
			return "'" + KEY.ToString().Replace("'", "''") + "'";
		}

		/// <summary>
		/// Works like SetSize but returns a fitted width without touching W, H or the picture box.
		/// When the width ratio is the larger one the result is simply Wmax.
		/// </summary>
		private int GetSize(int pwidth, int pheight)
		{

			double yr, xr;
			int wmax, hmax;

			hmax = Hmax;
			wmax = Wmax;

			Xmax = wmax;
			Ymax = hmax;

			xr = pwidth / (double) Wmax;
			yr = pheight / (double) hmax;

			if(yr > xr)
			{
				wmax = (int) (pwidth/yr);
				if(wmax > Wmax)
				{
					wmax = Wmax;
				}
			}
			return wmax;
		}

		/// <summary>
		/// The two preload items act as a pair of radio options; each click sets PreLoad and swaps
		/// the check marks.
		/// </summary>
		private void PreloadON_Click(object sender, System.EventArgs e)
		{
			PreLoad = true;
			PreloadON.Checked = true;
			preLoadOFF.Checked = false;
		}

		private void preLoadOFF_Click(object sender, System.EventArgs e)
		{
			PreLoad = false;
			preLoadOFF.Checked = true;
			PreloadON.Checked = false;
		}

		/// <summary>
		/// Maps a letter key to one of the numbered actions through the ShortCut table, which is
		/// searched at indices 1 to 30.
		/// </summary>
		public void OnKeypress(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(BEGIN == false)
				return;

			string keytype = e.KeyCode.ToString();

			// Eliminate keystrokes from number pad..
			if(keytype.IndexOf("Num") >= 0
				|| keytype.IndexOf("Dec") >= 0
				|| keytype.IndexOf("Add") >= 0
				|| keytype.IndexOf("Sub") >= 0
				|| keytype.IndexOf("Mult") >= 0
				|| keytype.IndexOf("Div") >= 0)
				return;

			// The key code is cast to a character and lowered unless Shift is held, so the same
			// key can stand for two shortcuts.
			char key = (char) ((int) e.KeyCode);
			
			// SHIFT  does not capitalize here...
			if(e.Shift == false)
				key = Char.ToLower(key);

			// is it a keystroke you want?
			if(key < 'A' || key > 'z')
				return;

			// The first matching index wins, and index 0 means no shortcut was found.
			int itemindex;
			int j = 0;
			for(itemindex = 1; itemindex <= 30; itemindex++)
			{
				if(ShortCut[itemindex] == key)
				{
					j = itemindex;
					break;
				}
			}

			if(j == 0)
				return;

			// Otherwise...do something:
			switch(j)
			{
				case 1: one(); return;
				case 2: two(); return;
				case 3: three(); return;
				case 4: four(); return;
				case 5: five(); return;
				case 6: six(); return;
				case 7: seven(); return;
				case 8: eight(); return;
				case 9: nine(); return;
				case 10: ten(); return;
				case 11: eleven(); return;
				case 12: twelve(); return;
				case 13: thirteen(); return;
				case 14: fourteen(); return;
				case 15: fifteen(); return;
				case 16: sixteen(); return;
				case 17: seventeen(); return;
				case 18: eighteen(); return;
				case 19: nineteen(); return;
				case 20: twenty(); return;
				case 21: twentyone(); return;
				case 22: twentytwo(); return;
				case 23: twentythree(); return;
				case 24: twentyfour(); return;
				case 25: twentyfive(); return;
				case 26: twentysix(); return;
				case 27: twentyseven(); return;
				case 28: twentyeight(); return;
				case 29: twentynine(); return;
				case 30: thirty(); return;
				default: return;
			}
		}

		// Use the num pad on the keyboard, instead of CLicking a button
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			double zo;
			int tmpy = 0;

			// Only the two message codes tested here reach the switch; every message still goes on
			// to the base handler at the end.
			if(msg.Msg == 256 || msg.Msg == 260)
				switch (keyData)
				{
					// NumPad1 to NumPad9 run actions one to nine and NumPad0 runs ten, but only
					// after a run has begun.
					case Keys.NumPad1:
						if(BEGIN == true) one(); break;
					case Keys.NumPad2:
						if(BEGIN == true) two(); break;
					case Keys.NumPad3:
						if(BEGIN == true) three(); break;
					case Keys.NumPad4:
						if(BEGIN == true) four(); break;
					case Keys.NumPad5:
						if(BEGIN == true) five(); break;
					case Keys.NumPad6:
						if(BEGIN == true) six(); break;
					case Keys.NumPad7:
						if(BEGIN == true) seven(); break;
					case Keys.NumPad8:
						if(BEGIN == true) eight(); break;
					case Keys.NumPad9:
						if(BEGIN == true) nine(); break;
					case Keys.NumPad0:
						if(BEGIN == true) ten(); break;
					case Keys.Right:
						break;
					// If ZOOM already equals the number typed in txtZoom, the key steps it down by
					// 2; otherwise the typed value (made positive) is taken as it is. Unparsable
					// text leaves tmpy at 0, which the floor clamps to 1. Example: text 8 and ZOOM
					// 8 give 6.
					case Keys.Down: // Zoom out...
						try
						{
							zo = Double.Parse(txtZoom.Text);
							tmpy = (int) zo;
							if(tmpy < 0)
								tmpy = -tmpy;
						}
						catch
						{ 
						}
						if(ZOOM == tmpy)
							ZOOM -= 2;
						else
							ZOOM = tmpy;
						if(ZOOM < 1)
							ZOOM = 1;
						zo = ZOOM;
						reload();
						zoom(ZX, ZY, zo);
						txtZoom.Text = ZOOM.ToString();
						break;
					case Keys.Up:
						try
						{
							zo = Double.Parse(txtZoom.Text);
							tmpy = (int) zo;
							if(tmpy < 0)
								tmpy = -tmpy;
						}
						catch
						{ 
						}

						// Up steps by 2 in the same way but is also capped at MaxZ. Example: text
						// 8 and ZOOM 8 give 10, unless MaxZ is lower.
						if(ZOOM == tmpy)
							ZOOM += 2;
						else
							ZOOM = tmpy;
						if(ZOOM < 1)
							ZOOM = 1;
						if(ZOOM > MaxZ)
							ZOOM = MaxZ;
						zo = ZOOM;
						reload();
						zoom(ZX, ZY, zo);
						txtZoom.Text = ZOOM.ToString();
						break;
				}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Starts or restarts measurement on the current image: builds the point grid, records or
		/// reads the layout, resets P to the first point and zooms onto it.
		/// </summary>
		private void btnBegin_Click(object sender, System.EventArgs e)
		{
			int tmpx, tmpy;
			int tmpz = 8;  //Default Zoom

            txtError.Visible = false;
            btnSaveResults.Visible = false;

			if(STATE == state.NO_DATABASE || STATE == state.NO_IMAGE)
				return;

			// In random mode setXYRand must succeed, which is signalled through ROK, or the run
			// does not start.
			if(RANDOM)
			{
				setXYRand(MaxZ);
				if(!ROK)
					return;
			}

            // Answering Yes leaves the current run as it is; No falls through and restarts from
            // the first point.
            if (BEGIN)
            {
                string m = "You have been classifying this image,\ndo you mean to go to the next image?";
                m += "\n\nNOTE: If you click, YES, you can either go to the next image";
                m += "\nor continue from the current point.";
                m += "\nIf you click NO, you will reset back to the first point.";

                if (MessageBox.Show(m, "ERROR?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    return;
            }

			// The picture boxes stay hidden while sizing and zooming run, and are shown again on
			// every path that continues.
			pbox.Visible = false;
			if(mnuDualOn.Checked)
				pbox2.Visible = false;

			// Outside training mode the grid is laid out from the fitted size and ROTATE, W and H
			// are written to this image's row, so a later training run can rebuild the same layout
			// through getSavedData.
			if(rbTrain.Checked == false)
			{
				SetSize(BIG_CUR_IMAGE.Width, BIG_CUR_IMAGE.Height);
				setXY();
				//EVERYTHING THAT SHOULD BE SAVED FOR FUTURE TRAINING IS HERE

				db.Open();
				string str;
				if(!KEY_is_STR)
				{
					str  = "SELECT * FROM DATA Where Key = " + KEY;
				}
				else
				{
					str  = "SELECT * FROM DATA Where Key = " + KeyLiteral();
				}
				dtr = db.GetRec(str);

				dtr.Read();
				string what;
				// If the row already holds data, answering No restores the picture boxes and
				// leaves the stored values untouched.
				if(isData(0, out what, false) == true)
				{ 
					if(MessageBox.Show("This DataBase already contains data, did you mean to overwite it?", 
						"Possible Error?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
					{
						pbox.Visible = true;
						if(this.mnuDualOn.Checked)
							pbox2.Visible = true;
						return;
					}
				}

				if(!KEY_is_STR)
				{
					str  = "UPDATE DATA SET ROTATE = " + ROTATE + " WHERE KEY = " + KEY;
				}
				else
				{
					str  = "UPDATE DATA SET ROTATE = " + ROTATE + " WHERE KEY = " + KeyLiteral();
				}
				db.UpDate(str);
				
				if(!KEY_is_STR)
				{
					str  = "UPDATE DATA SET WIDTH = " + W + " WHERE KEY = " + KEY;
				}
				else
				{
					str  = "UPDATE DATA SET WIDTH = " + W + " WHERE KEY = " + KeyLiteral();
				}
				db.UpDate(str);

				if(!KEY_is_STR)
				{
					str  = "UPDATE DATA SET HEIGHT = " + H + " WHERE KEY = " + KEY;
				}
				else
				{
					str  = "UPDATE DATA SET HEIGHT = " + H + " WHERE KEY = " + KeyLiteral();
				}
				db.UpDate(str);
			}
			else // Train Mode
			{
				// In training mode SetSize pulls the saved layout; the rotation is then sent out
				// with send and gotoImage is called for the same KEY.
				SetSize(BIG_CUR_IMAGE.Width, BIG_CUR_IMAGE.Height);
				setXY();
				//EVERYTHING THAT SHOULD BE READ BE USERS IN TRAINING IS HERE
				send("ROTATE:"+ROTATE);  
				gotoImage(KEY);
			}
			
			Cursor.Current = Cursors.WaitCursor;
			BEGIN = true;

			if(SNAPZOOM == true)
				txtZoom.Text = SNAPVALUE.ToString();

			ErrorList = new ArrayList();
			StampRing();
			SaveGrid();

			// Both arrays have 31 entries so that indices 1 to 30, the numbered actions, can be
			// used directly.
			TrainError = new int[31];
			TrainCorrect = new int[31];

			P = 0;
			tmpx = tmpy = 0;
			ColorCross(P, ACTIVECOLOR);
			ZX = xPoint[tmpx];
			ZY = yPoint[tmpy];

			txtOut2.Text = "X:" + ZX.ToString()
				+ " Y:"  + ZY.ToString();

			// The zoom comes from txtZoom made positive, with 8 as the fallback when the text does
			// not parse, and a floor of 1.
			try
			{
				double tmp = Double.Parse(txtZoom.Text);
				tmpz = (int) tmp;
				if(tmpz < 0) tmpz = -tmpz;
			}
			catch{}
			ZOOM = tmpz;
			if(ZOOM < 1)
				ZOOM = 1;
			double Z = ZOOM;

			reload();
			zoom(ZX, ZY, Z);

			txtPoint.Text = (P+1).ToString();	

			setColorTable();

			Cursor.Current = Cursors.Default;
			pbox.Visible = true;
			if(mnuDualOn.Checked)
				pbox2.Visible = true;
	
		} // btnBegin_Click

		private void btnNextP_Click(object sender, System.EventArgs e)
		{
			moveOne();
		}

		/// <summary>
		/// Advances P to the next grid point, marks it active, and zooms onto it. Nothing happens
		/// until btnBegin_Click has set BEGIN.
		/// </summary>
		private void moveOne()
		{
			int y = 0;
			int x = 0;
			int z;
			int tmpz = 8;  //Default Zoom

			if(STATE == state.NO_IMAGE)
				return;

			if(BEGIN == false)
				return;

			ColorCross(P, INACTIVECOLOR);

			P++;

			if(P < 0)
				P = 0;

			// A regular grid has z*z points, indexed 0 to z*z-1. Past the last one training mode
			// shows its results, and P is pinned to the last index.
			z = N - 1;
			if(P > z * z - 1 && !RANDOM)
			{
                if (rbTrain.Checked)
                    showTrain();

				MessageBox.Show("That is all the points.  Click Next Image.");
				P = z * z-1;
				return;
			}
			// In random mode only P values up to z are used, and running past them pins P to N.
			if(P > z && RANDOM)
			{
				MessageBox.Show("That is all the points.  Click Next Image.");
				P = N;
				return;
			}


			ColorCross(P, ACTIVECOLOR);

			if(!RANDOM)
			{
				// The grid is walked row by row: with z = 5, P = 7 gives x = 2 and y = 1.
				x = P % z;
				y = P / z;
			}
			else
			{
				y = P;
				x = P;
			}

			txtOut.Text = "i:" + y.ToString()
				+ "     j:" + x.ToString();

			ZX = xPoint[y];
			ZY = yPoint[x];

			txtOut2.Text = "X:" + ZX.ToString()
				+ "    Y:"  + ZY.ToString();

			double tmp;
			try
			{
				tmp = Double.Parse(txtZoom.Text);
				tmpz = (int) tmp;
				if(tmpz < 0) tmpz = -tmpz;
			}
			catch{}
			ZOOM = tmpz;
			if(ZOOM < 1)
				ZOOM = 1;
			tmp = ZOOM;

			pbox.Visible = false;
			pbox2.Visible = false;
			reload();
			zoom(ZX, ZY, tmp);
			pbox.Visible = true;
			if(mnuDualOn.Checked)
				pbox2.Visible = true;

			txtPoint.Text = (P+1).ToString();	
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Fills xPoint and yPoint with N-1 evenly spaced positions across the current pbox size,
		/// leaving out both edges. Example: a width of 1180 and N = 6 give a spacing of 196 and
		/// points at 196, 392, 588, 784 and 980. The spacing uses integer division, so the last
		/// point can fall short of the far edge.
		/// </summary>
		private void setXY()
		{
			int i, k, x, y;
			Size s = pbox.Size;

			x = s.Width;
			y = s.Height;

			k = y / N;
			x = x / N;

			for(i = 1; i < N; i++)
			{
				yPoint[i - 1] = i * k;
				xPoint[i - 1] = i * x;
			}
		}

		/// <summary>
		/// Moves P back one point using the same index mapping as moveOne. At the first point it
		/// only shows a message and changes nothing.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			int y = 0;
			int x = 0;
			int z;

			int tmpz = 8;  //Default Zoom

			if(STATE == state.NO_IMAGE)
				return;

			if(BEGIN == false)
				return;

			if(P > 0)
			{
				ColorCross(P, INACTIVECOLOR);
				P--;
				ColorCross(P, ACTIVECOLOR);
				z = N - 1;
			}
			else
			{
				MessageBox.Show("You are at the first Point.  Can't go back further!", "ERROR");
				return;
			}
		
			if(!RANDOM)
			{
				x = P % z;
				y = P / z;
			}
			else
			{
				y = P;
				x = P;
			}

			txtOut.Text = "i:" + y.ToString()
				+ " j:" + x.ToString();

			ZX = xPoint[y];
			ZY = yPoint[x];

			txtOut2.Text = "X:" + ZX.ToString()
				+ " Y:"  + ZY.ToString();

			double tmp;
			try
			{
				tmp = Double.Parse(txtZoom.Text);
				tmpz = (int) tmp;
				if(tmpz < 0) tmpz = -tmpz;
			}
			catch{}
			ZOOM = tmpz;
			if(ZOOM < 1)
				ZOOM = 1;
			tmp = ZOOM;


			reload();
			zoom(ZX, ZY, tmp);
			txtPoint.Text = (P+1).ToString();	
		}

		/// <summary>
		/// Pixel-block zoom: crops the same window as zoom, then copies each source pixel into a W1
		/// x W1 square so the pixels stay sharp instead of being smoothed. origpbox picks pbox or
		/// pbox2, and the pbox2 path adds ZDIFF to ZOOM, with a minimum of 1.
		/// </summary>
		private void BigZoom(int X, int Y, bool origpbox, double scale)
		{
			if(STATE == state.NO_IMAGE)
				return;

			clear();

			first = true;

			int width, height;
			double ClickScale;

			double tmpz = ZOOM;
			if(!origpbox)
			{
				tmpz += ZDIFF;
				if(tmpz < 1)
					tmpz = 1;
			}
			int zwidth, sx, i, sy;
			int ppp = (int) tmpz;			
			tmpz *= scale;
			int time = System.Environment.TickCount;
			
			if(origpbox == true) 
				pbox.Image = BIG_CUR_IMAGE;
			else
				pbox2.Image = BIG_CUR_IMAGE;
			
			Size s;
			if(origpbox == true) 
				s = this.pbox.Image.Size;
			else
				s = this.pbox2.Image.Size;

			width = s.Width;
			height = s.Height;
			
			// SetSize here also resizes pbox, which sets the W1 block size worked out below.
			SetSize(width, height);

			ClickScale = (double) width / ppp;
			zwidth = (int) ( ClickScale + 0.5);

			ClickScale = X / scale - width / (2 * ppp);

			sx = (int) (ClickScale + 0.5);
			//checking for out of range
			if(sx + zwidth > width)
				sx = width - zwidth;
			if(sx < 0)
				sx = 0;

			XZ1 = (int) (sx  * scale + 0.5);
			XZ2 = (int)((sx + zwidth) * scale + 0.5);
			
			// do the same for y
			i = height / ppp;
			ClickScale = Y / scale - height / (2 * ppp);
			sy = (int) (ClickScale + 0.5);
			if( sy < 0)
				sy = 0;
			if( sy + i > height)
				sy = height - i;

			YZ1 = (int) (sy * scale + 0.5);
			YZ2 = (int) ((sy + i) * scale + 0.5);

			// Zoom it..
			// Option 1:  The quick and dirty way...draw rectangle on screen
			Bitmap bmpZoomed;
			if(origpbox == true)
				bmpZoomed = BIG_CUR_IMAGE;
			else 
				bmpZoomed = BIG_CUR_IMAGE;

			int iResWidth = zwidth;
			int iResHeight = i;
			Rectangle rectZoom =
				new Rectangle(sx, sy, zwidth,i);

			//Instead of Source.PixelFormat, we need Image.PixelFormat
			Bitmap bmpZoomSection = new Bitmap(rectZoom.Width,rectZoom.Height,
				bmpZoomed.PixelFormat);
			
			//Draw a rectangle using Graphics
			Graphics graphicImage = Graphics.FromImage(bmpZoomSection);
			Rectangle scaledRect = new Rectangle(0, 0, iResWidth, iResHeight);
			graphicImage.DrawImage(bmpZoomed,scaledRect,rectZoom.X,
				rectZoom.Y,rectZoom.Width,rectZoom.Height,GraphicsUnit.Pixel);
			graphicImage.Dispose();

			// show it on the screen...
			if(origpbox == true)
				pbox.Image = bmpZoomSection;
			else
				pbox2.Image = bmpZoomSection;

			Bitmap bmpZoomed2;
			if(origpbox == true)
				bmpZoomed2 = new Bitmap(pbox.Width,pbox.Height);
			else
				bmpZoomed2 = new Bitmap(pbox2.Width,pbox2.Height);
			
			int W1, H1;
			// W1 is the whole number of display pixels per source pixel. Example: a 1000 px box
			// and a 250 px crop give W1 = 4.
			W1 = (int) Math.Floor((double) pbox.Width / zwidth);
			H1 = (int) Math.Floor((double) pbox.Height / i);

			if(W1 > 0)
			{
				int x_off, y_off, cx, cy;

				// Offsets centre the enlarged block image in the box, and XC and YC record its
				// centre.
				x_off = (pbox.Width - (W1 * zwidth))/2;
				y_off = (pbox.Height - (W1 * i))/2;

				XC = ((zwidth)*W1)/2 + x_off;
				YC = ((i)*W1)/2 + y_off;
			
				Color p;
				// threading is always false here, so the four-thread FastBitmap path never runs.
				bool threading = false;
				if(!threading)
				{
					for(cx = 0; cx < zwidth; cx++)
					{
						for(cy = 0; cy < i;cy++)
						{
							p = bmpZoomSection.GetPixel(cx, cy);
							BuildBmp(bmpZoomed2, p, W1, (cx*W1)+x_off, (cy*W1)+y_off);
						}
					}
				}
				
				else
				{
					FastBitmap fb = new FastBitmap(bmpZoomSection);
					FastBitmap fb2 = new FastBitmap(bmpZoomed2);
					GC.Collect();
					fb.LockImage();
					fb2.LockImage();
					
					Core FBM1 = new Core(0, bmpZoomSection.Width/2, 0, bmpZoomSection.Height/2,
							x_off,y_off, W1, fb, fb2);
					Thread one = new Thread(new ThreadStart(FBM1.run));
					
					Core FBM2 = new Core(bmpZoomSection.Width/2, 
							bmpZoomSection.Width, 0, 
							bmpZoomSection.Height/2,
							x_off,y_off, W1, fb, fb2);
					Thread two = new Thread(new ThreadStart(FBM2.run));
					
					Core FBM3 = new Core(0, bmpZoomSection.Width/2, bmpZoomSection.Height/2,
							bmpZoomSection.Height,
							x_off,y_off, W1,fb, fb2);
					Thread three = new Thread(new ThreadStart(FBM3.run));
					
					Core FBM4 = new Core(bmpZoomSection.Width/2, 
						bmpZoomSection.Width, bmpZoomSection.Height/2,
						bmpZoomSection.Height,
						x_off,y_off, W1, fb, fb2);
					Thread four = new Thread(new ThreadStart(FBM4.run));

					one.Start();
					two.Start();
					three.Start();
					four.Start();

					try{one.Join();}catch{}
					try{two.Join();}catch{}
					try{three.Join();}catch{}
					try{four.Join();}catch{}

					fb.UnlockImage();
					fb2.UnlockImage();
				}

				if(origpbox == true)
					pbox.Image = bmpZoomed2;
				else
					pbox2.Image = bmpZoomed2;
			}
			else
				if(origpbox)
					pbox.Image = bmpZoomSection;
				else
					pbox2.Image = bmpZoomSection;

			GC.Collect();
		}


		/// <summary>
		/// Unchecks every grid-size item and the random item, so the caller can check exactly one.
		/// </summary>
		private void clearGrid()
		{
			this.mnu25.Checked = false;
			this.mnu36.Checked = false;
            this.mnu49.Checked = false;
			this.mnu64.Checked = false;
            this.mnu81.Checked = false;
			this.mnu100.Checked = false;
			this.mnu144.Checked = false;
			this.mnu225.Checked = false;
			this.mnuRandom.Checked = false;
		}

		/// <summary>
		/// Each grid menu item sets N to one more than the side of its point grid; here 25 points
		/// means 5x5, so N = 6. A non-negative P forces a restart: P becomes 0, the point box is
		/// cleared and BEGIN is false, so navigation stays idle until btnBegin_Click runs again.
		/// </summary>
		private void mnu25_Click(object sender, System.EventArgs e)
		{
			clearGrid();
			RANDOM = false;
			mnu25.Checked = true;
			N = 6;
			if(P >= 0)
			{
				MessageBox.Show("Since you changed the grid size in the middle of measurements, " +
					"You need to begin again!");
				P = 0;
				txtPoint.Text = "";
				BEGIN = false;
			}
		}

		private void mnu36_Click(object sender, System.EventArgs e)
		{
			clearGrid();
			RANDOM = false;
			mnu36.Checked = true;
			N = 7;
			if(P >= 0)
			{
				MessageBox.Show("Since you changed the grid size in the middle of measurements, " +
					"You need to begin again!");
				P = 0;
				txtPoint.Text = "";
				BEGIN = false;
			}
		}

		private void mnu49_Click(object sender, System.EventArgs e)
		{
			clearGrid();
			RANDOM = false;
			mnu49.Checked = true;
			N = 8;
			if(P >= 0)
			{
				MessageBox.Show("Since you changed the grid size in the middle of measurements, " +
					"You need to begin again!");
				P = 0;
				txtPoint.Text = "";
				BEGIN = false;
			}
		}

		private void mnu81_Click(object sender, System.EventArgs e)
		{
			clearGrid();
			RANDOM = false;
			mnu81.Checked = true;
			N = 10;
			if(P >= 0)
			{
				MessageBox.Show("Since you changed the grid size in the middle of measurements, " +
					"You need to begin again!");
				P = 0;
				txtPoint.Text = "";
				BEGIN = false;
			}
		}

		private void mnu64_Click(object sender, System.EventArgs e)
		{
			clearGrid();
			RANDOM = false;
			mnu64.Checked = true;
			N = 9;
			if(P >= 0)
			{
				MessageBox.Show("Since you changed the grid size in the middle of measurements, " +
					"You need to begin again!");
				P = 0;
				txtPoint.Text = "";
				BEGIN = false;
			}
		}

		private void mnu100_Click(object sender, System.EventArgs e)
		{
			clearGrid();
			RANDOM = false;
			mnu100.Checked = true;
			N = 11;
			if(P >= 0)
			{
				MessageBox.Show("Since you changed the grid size in the middle of measurements, " +
					"You need to begin again!");
				P = 0;
				txtPoint.Text = "";
				BEGIN = false;
			}
		}

		private void mnu144_Click(object sender, System.EventArgs e)
		{
			clearGrid();
			RANDOM = false;
			mnu144.Checked = true;
			N = 13;
			if(P >= 0)
			{
				MessageBox.Show("Since you changed the grid size in the middle of measurements, " +
					"You need to begin again!");
				P = 0;
				txtPoint.Text = "";
				BEGIN = false;
			}
		}

		private void mnu225_Click(object sender, System.EventArgs e)
		{
			clearGrid();
			RANDOM = false;
			mnu225.Checked = true;
			N = 16;
			if(P >= 0)
			{
				MessageBox.Show("Since you changed the grid size in the middle of measurements, " +
					"You need to begin again!");
				P = 0;
				txtPoint.Text = "";
				BEGIN = false;
			}
		}

		// Take one pixel and put an n x n square of that color 
		// onto a bitmap
		private void BuildBmp(Bitmap bmpBob, Color p, int n, int x, int y)
		{
			int i,j;
			
			// Any pixel outside the bitmap throws and is skipped, so squares at the edges are
			// clipped instead of stopping the copy.
			for(i = 0; i < n; i++)
			{
				for(j = 0; j < n; j++)
				{
					try
					{
						bmpBob.SetPixel(x+i, y+j, p);
					}
					catch
					{
					}
				}
			}
		}
	}//Form1
}
