/*
 * Darkens and changes contrast by rewriting the bytes of the full-size image (BIG_CUR_IMAGE) and
 * rescaling it into the main picture box, and drives an optional second picture box that mirrors
 * or zooms that image. Persists snap-zoom and crosshair-colour settings in SamplePoint.ini through
 * Save_INI and Load_INI, whose line order must match. Sends short "VERB:args" text messages over
 * UDP to a separately launched tracker program. Nothing goes out until mnuTracker_Click has
 * created sock and endpt and set SPTRACK. Also builds the training report, shows the category
 * definitions from the database or a built-in list, saves training results and checks a web text
 * file for a newer version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;


namespace SamplePoint
{
    public partial class Form1 : System.Windows.Forms.Form

    {
        /// <summary>
        /// Wraps the byte array in a MemoryStream and decodes it as an image. The stream is left
        /// open, because a GDI+ Bitmap built from a stream needs that stream for the bitmap's whole
        /// lifetime.
        /// </summary>
        public static Bitmap BitmapFromBitmapData(byte[] BitmapData)
        {
            MemoryStream ms = new MemoryStream(BitmapData);
            return new Bitmap(ms);
        }

        public static byte[] BitmapDataFromBitmap(Bitmap objBitmap)
        {
            // Encodes the bitmap as a BMP file in memory, so the result is a 54-byte file and info
            // header followed by pixel data, which is the layout Contrast indexes into.
            MemoryStream ms = new MemoryStream();
            objBitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            // GetBuffer returns the stream's whole internal array, which can be longer than the
            // bytes actually written; the extra tail is zero bytes.
            return ms.GetBuffer();
        }

        /// <summary>
        /// Only the sign of AddValue matters, since its size never enters the arithmetic. Any
        /// positive value scales by 1.08 with a ceiling of 255, and zero or any negative value
        /// scales by 0.92. For example, 250 with +5 gives 270, which is clamped to 255, and 100
        /// with -20 gives 92.
        /// </summary>
        private byte ChangeData(byte DataValue, int AddValue)
            {
                // DataValue can be a value between 0 and 255.
                // AddValue can be a value between -255 and 255.

                // If AddValue is 0 then the image Darken will be shown.
                // If AddValue > 0, the image will be Brighter...
                // If AddValue < 0, the image will be Darker...

                if (AddValue > 0)
                {
                    double temp = DataValue * 1.08;
                    if (temp > 255)
                    {
                        temp = 255;
                    }
                    // The cast truncates toward zero: 101 * 1.08 = 109.08 becomes 109.
                    return (byte)temp;
                }
                else
                {
                    // Scaling by 0.92 can never exceed 255, so no clamp is needed. 0 stays 0 and
                    // 255 gives 234.
                    double temp = DataValue * 0.92;
                    return (byte)temp;
                }
            }
        
        
        /// <summary>
        /// Reloads the current record's image by KEY. This discards any tone changes that Darken or
        /// Contrast made to BIG_CUR_IMAGE.
        /// </summary>
        private void Restore_Click(object sender, System.EventArgs e)
        {
            if (RANDOM) { return; }
            
            if (STATE == state.NO_DATABASE) { return; }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            gotoImage(KEY);

            // While a classification is in progress (BEGIN), the ring, the cross at point P in
            // ACTIVECOLOR and the saved state are redrawn on the freshly loaded image. Contrast
            // repeats the same three steps in the same order.
            if (BEGIN)
            {
                StampRing();
                ColorCross(P, ACTIVECOLOR);
                restore();
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Tracker messaging follows the pattern used by rotate and both contrast buttons. When
        /// NoProc is 2 or more, the message goes out before the local work; when it is exactly 1,
        /// it goes out after; for any other value, it is not sent from here.
        /// </summary>
        private void Darken_Click(object sender, System.EventArgs e)
        {
            if (RANDOM) { return; }


            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.GC.Collect();
            if (NoProc >= 2)
            {
                send("DARKEN:");
            }
            // Asks for a darkening of -20 and then mirrors the result into the second box without
            // sending a LOAD message, because show2 is called with true.
            alterImage(-20);
            show2(true);
            if (NoProc == 1)
            {
                send("DARKEN:");
            }
            System.GC.Collect();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// SnapZoom is shown modally and leaves its choice in SNAPVALUE. A negative value resets it
        /// to 8 and returns early, so the menu checks and the ini file stay as they were.
        /// </summary>
        private void mnuSNAP_ON_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form e1 = new SnapZoom();
            e1.ShowDialog();
            if (SNAPVALUE < 0)
            {
                SNAPVALUE = 8;
                MessageBox.Show("Bad Zoom Value, try again.", "Error");
                return;
            }
            SNAPZOOM = true;
            mnuSNAP_ON.Checked = true;
            mnuSNAP_OFF.Checked = false;
            // Saving here writes the new ON state and SNAPVALUE, so the next Load_INI restores
            // snap zoom on.
            Save_INI();
            return;
        }

        /// <summary>
        /// Turning snap off always puts SNAPVALUE back to 8, which is also the default Load_INI
        /// uses when the file is missing or unreadable.
        /// </summary>
        private void mnuSNAP_OFF_Click(object sender, System.EventArgs e)
        {
            SNAPZOOM = false;
            mnuSNAP_ON.Checked = false;
            mnuSNAP_OFF.Checked = true;
            SNAPVALUE = 8;
            Save_INI();
        }


        /// <summary>
        /// Reads the file written by Save_INI, strictly by line position. The first line is
        /// "SNAPZOOM = ON" or "= OFF". The SNAPVALUE line follows only when the first line says ON.
        /// The COLORVALUE line comes next. A missing file, a missing line (ReadLine returns null,
        /// so IndexOf throws) or a non-numeric SNAPVALUE all land in the catch, leaving snap zoom
        /// off at 8 and the colour red.
        /// </summary>
        private void Load_INI()
        {
            bool Exist = false;
            int R, G, B;
            Color theColor;
            int value=0;

            // First look for this ini information on the local directory.
            String fn = init_Path + "\\" + "SamplePoint.ini";
            String lineIn;
            String VALUE = "";
            // Red is set first so that any failure below, or a colour text that matches none of
            // the three tests, leaves red as the active colour.
            ACTIVECOLOR = Color.Red;
            StreamReader sr = null;

            try // to read ini file
            {
                sr = new StreamReader(fn);
                lineIn = sr.ReadLine();
                // "SNAPZOOM = OFF" does not contain "ON", so only the ON form takes this branch.
                // With OFF, the next ReadLine lands directly on the COLORVALUE line.
                if (lineIn.IndexOf("SNAPZOOM") >= 0 && lineIn.IndexOf("ON") >= 0)
                {
                    // Parse SNAPZOOM Data
                    Exist = true;
                    lineIn = sr.ReadLine();
                    if (lineIn.IndexOf("SNAPVALUE") >= 0 && lineIn.IndexOf("=") > 0)
                    {
                        lineIn = lineIn.Substring(lineIn.IndexOf("=") + 1);
                        // If the second line is not a SNAPVALUE line, value stays 0 while Exist is
                        // still true, so snap zoom turns on with SNAPVALUE 0.
                        value = int.Parse(lineIn);
                    }
                }
                else // turn it off.
                {
                    Exist = false;
                }

                lineIn = sr.ReadLine();
                if (lineIn.IndexOf("COLORVALUE") >= 0 && lineIn.IndexOf("=") > 0)
                {
                    // VALUE keeps everything after '=', including the leading space Save_INI
                    // writes. For example, "COLORVALUE = 0, 255, 255" yields " 0, 255, 255".
                    VALUE = lineIn.Substring(lineIn.IndexOf("=") + 1);
                }
                sr.Close();

            }
            catch
            {
                // Whatever failed, the reader is closed if it was opened and snap zoom is treated
                // as off. VALUE keeps whatever was read before the failure.
                if (sr != null) { sr.Close(); }
                Exist = false;
            }

            if (Exist)
            {
                SNAPZOOM = true;
                SNAPVALUE = value;
                mnuSNAP_ON.Checked = true;
                mnuSNAP_OFF.Checked = false;
            }
            else
            {
                SNAPZOOM = false;
                SNAPVALUE = 8;
                mnuSNAP_ON.Checked = false;
                mnuSNAP_OFF.Checked = true;
            }


            // The blue triple is built at run time from Color.DarkSlateBlue in the same "R, G, B"
            // form Save_INI uses, so it matches what a blue save produced.
            theColor = Color.DarkSlateBlue;
            R = theColor.R; G = theColor.G; B = theColor.B;
            string BlueCOLORVALUE = R.ToString() + ", " + G.ToString() + ", " + B.ToString();


            resetmnus();
            mnuRed.Checked = true;

            // The tests use "> 0" rather than ">= 0". This works because VALUE starts with a
            // space, so a saved " 0, 255, 255" matches at index 1. A value with no leading space
            // would match at index 0 and fall through to red.
            if (VALUE.IndexOf("0, 255, 255") > 0) // teal
            {
                ACTIVECOLOR = Color.FromArgb(0, 255, 255);
                resetmnus();
                mnuTeal.Checked = true;
            }
            else if (VALUE.IndexOf("100, 255, 0") > 0) // BrightGreen
            {
                ACTIVECOLOR = Color.FromArgb(MaxZ, 255, 0);
                resetmnus();
                mnuBrightGreen.Checked = true;
            }
            else if (VALUE.IndexOf(BlueCOLORVALUE) > 0) // Blue
            {
                ACTIVECOLOR = Color.DarkSlateBlue;
                resetmnus();
                mnuBlue.Checked = true;
            }
        }

        /// <summary>
        /// Overwrites the ini file (append is false) with two lines when snap is off, or three when
        /// it is on. Each line matches what Load_INI expects at that position. The colour is
        /// written as decimal "R, G, B" from ACTIVECOLOR, so callers must set ACTIVECOLOR before
        /// calling.
        /// </summary>
        private void Save_INI()
        {
            String fn = init_Path + "\\" + "SamplePoint.ini";
            StreamWriter sw;
            Int32 R, G, B;
            String VALUE;

            R = ACTIVECOLOR.R;
            G = ACTIVECOLOR.G;
            B = ACTIVECOLOR.B;

            VALUE = R.ToString() + ", " + G.ToString() + ", " + B.ToString();

            try
            {
                sw = new StreamWriter(fn, false);
                if (SNAPZOOM)
                {
                    // SNAPVALUE is written only in the ON branch. Load_INI reads that line only
                    // after seeing ON, so the two branches keep the line positions aligned.
                    sw.WriteLine("SNAPZOOM = ON");
                    sw.WriteLine("SNAPVALUE = " + SNAPVALUE.ToString());
                    sw.WriteLine("COLORVALUE = " + VALUE);

                }
                else
                {
                    sw.WriteLine("SNAPZOOM = OFF");
                    sw.WriteLine("COLORVALUE = " + VALUE);
                }
                sw.Close();
            }
            catch (Exception e)
            {
                // Write failures are reported in a message box and not rethrown, so callers
                // continue with their in-memory settings.
                System.Windows.Forms.MessageBox.Show("Error in Writing SamplePoint.ini." + "\n\n" + e.ToString());
            }
        }

        /// <summary>
        /// Tells a running tracker to exit, then ends the application. send does nothing if
        /// tracking was never started.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            send("EXIT:");
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// The rotation counter cycles 0, 1, 2, 3 and back to 0 (3 + 1 = 4, and 4 % 4 = 0).
        /// Rotating cancels any classification in progress, so a user in mid-classification must
        /// confirm first.
        /// </summary>
        private void btnRotate_Click(object sender, System.EventArgs e)
        {
            System.String Rotate_msg = "Since you are in the middle of Classifying an image,\n rotating it will neccessitate restarting the Classification!";
            if (STATE == state.NO_DATABASE) { return;}

            if (RANDOM) { return; }

            if (BEGIN)
            {
                if (System.Windows.Forms.MessageBox.Show(Rotate_msg, "NOTE!", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            // Rotation always switches the mode to Classify and clears the current point (P = -1
            // and an empty point box) before the image is reloaded.
            rbTrain.Checked = false;
            rbClassify.Checked = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            ROTATE = (ROTATE + 1) % 4;

            BEGIN = false;
            P = -1;
            txtPoint.Text = "";

            if (NoProc >= 2)
            {
                send("ROTATE:" + ROTATE.ToString());
            }
            // gotoImage reloads the record by KEY, presumably applying ROTATE, and the tracker
            // gets the same ROTATE value so both views agree.
            gotoImage(KEY);

            if (NoProc == 1)
            {
                send("ROTATE:" + ROTATE.ToString());
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Raises contrast on the full-size image, with the same NoProc ordering of the
        /// "MCONTRAST:" message as Darken_Click.
        /// </summary>
        private void moreContrast_Click_1(object sender, System.EventArgs e)
        {
            if (RANDOM) { return; }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.GC.Collect();
            if (NoProc >= 2)
            {
                send("MCONTRAST:");
            }

            Contrast(true);

            if (NoProc == 1)
            {
                send("MCONTRAST:");
            }
            System.GC.Collect();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Each channel byte is pushed away from or toward the middle value 128. With more = true,
        /// 200 becomes 216, 250 is clamped from 270 to 255, and 100 becomes 92. With more = false,
        /// 200 becomes 184 and 100 becomes 108. Every click works on the already altered image, so
        /// effects compound: two "more" clicks take 200 to 216 and then 233.
        /// </summary>
        private void Contrast(bool more)
        {
            if (STATE == state.NO_DATABASE) { return; }

            Bitmap saveBmp;
            Graphics g;
            double DataValue;
            Bitmap bmp = BIG_CUR_IMAGE;
            // Works on the BMP-encoded bytes. The first 54 bytes are the BMP file and info
            // headers, so pixel bytes are indexed from offset 54. Width * height * 4 bytes are
            // treated as channel values.
            byte[] data = BitmapDataFromBitmap(bmp);
            int p = bmp.Width * bmp.Height;
            int dataSize = p * 4;

            for (int i = 0; i < dataSize; i++)
            {
                DataValue = data[(54 + i)];
                if (more)
                {
                    if (DataValue >= 128)
                    {
                        DataValue *= 1.08;
                        if (DataValue > 255)
                        {
                            DataValue = 255;
                        }
                    }
                    else
                    {
                        DataValue *= 0.92;
                    }
                }
                else
                {
                    if (DataValue >= 128)
                    {
                        DataValue *= 0.92;
                    }
                    else
                    {
                        // No clamp is needed in this branch: the largest input below 128 is 127,
                        // and 127 * 1.08 = 137.16, which truncates to 137.
                        DataValue *= 1.08;
                    }
                }
                data[(54 + i)] = (byte)DataValue;
            }

            // The edited bytes are decoded into a new full-size bitmap, which replaces
            // BIG_CUR_IMAGE for later zooms and contrast steps.
            bmp = BitmapFromBitmapData(data);
            BIG_CUR_IMAGE = bmp;

            // The display copy is the full image scaled by CUR_SCALE. For example, a 2000 x 1500
            // image at 0.4 gives an 800 x 600 bitmap for pbox.
            int Width = (int)((BIG_CUR_IMAGE.Width) * (CUR_SCALE));
            int Height = (int)((BIG_CUR_IMAGE.Height) * (CUR_SCALE));
            saveBmp = new Bitmap(Width, Height);
            g = Graphics.FromImage(saveBmp);
            g.DrawImage(BIG_CUR_IMAGE, 0, 0, Width, Height);
            g.Dispose();
            CUR_IMAGE = saveBmp;
            pbox.Image = CUR_IMAGE;

            // show2(true) mirrors the new display image into the second box without sending a LOAD
            // message to the tracker.
            show2(true);

            if (BEGIN)
            {
                StampRing();
                ColorCross(P, ACTIVECOLOR);
                restore();
            }
        }

        /// <summary>
        /// Lowers contrast with the same message ordering as the other image buttons, sending
        /// "LCONTRAST:" around Contrast(false).
        /// </summary>
        private void btnLessContrast_Click(object sender, System.EventArgs e)
        {
            if (RANDOM) { return; }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.GC.Collect();
            if (NoProc >= 2)
            {
                send("LCONTRAST:");
            }

            Contrast(false);

            if (NoProc == 1)
            {
                send("LCONTRAST:");
            }
            System.GC.Collect();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }


        /// <summary>
        /// With dualONLY false, the tracker is first told to load CUR_IMAGE_PATH. When dual view is
        /// off, the second box is hidden and left untouched. When it is on, the second box takes
        /// the main box's size and image.
        /// </summary>
        private void show2(bool dualONLY)
        {
            if (!dualONLY)
            {
                send("LOAD:" + CUR_IMAGE_PATH);
            }

            if (mnuDualOff.Checked)
            {
                pbox2.Visible = false;
                return;
            }

            pbox2.Width = pbox.Width;
            pbox2.Height = pbox.Height;
            pbox2.Image = pbox.Image;
       }

        /// <summary>
        /// The tracker gets the ZOOM message with all six arguments joined by commas, even when
        /// dual view is off. Otherwise the second box shows a window of BIG_CUR_IMAGE centred on
        /// the display point (X, Y) mapped to full-image pixels by dividing by scale, and stretches
        /// that window to fill pbox2.
        /// </summary>
        private void zoom2(int X, int Y, double Z, double scale, int zX, int zY)
        {
            int cImage_Width, cImage_Height;
            double c;
            string msg;
            int x, y, xsize, ysize;
            int zoomX, zoomY;

            Bitmap z, z2;
            Rectangle r1, r2;
            Bitmap sourceImage;
            int destWidth, destHeight;
            Graphics g;
            Bitmap resizedImage;
            Graphics g1;
            Size sz;

            msg = X.ToString() + "," + Y.ToString() + "," + Z.ToString() + "," + scale.ToString() + "," + zX.ToString() + "," + zY.ToString();
            send("ZOOM:" + msg);
            
            if (mnuDualOff.Checked) { return; }

            pbox2.Visible = false;
            // ZDIFF shifts the zoom and the result is kept at 1 or more: Z = 3 with ZDIFF = -8
            // gives 1. zoomX takes the whole part.
            Z += ZDIFF;
            if (Z < 1) { Z = 1; }

            // ZDIFF shifts the zoom, which is kept at 1 or more; the whole part becomes the
            // magnification. For example, Z = 2.7 with ZDIFF = 2 gives 4.7, so zoomX is 4.
            zoomX = (int)(Z);
            // Only do the Z if we are NOT doing the blur
            if (chkBlock.Checked && zoomX > 4)
            {
                // With the block option on and a magnification above 4, the work goes to BigZoom
                // with the zX and zY coordinates. ZOOM is then sent a second time, so this path
                // sends the message twice.
                BigZoom(zX, zY, false, scale);
                send("ZOOM:" + msg);
                pbox2.Visible = true;
                return;
            }

            sz = BIG_CUR_IMAGE.Size;

            cImage_Width = sz.Width;
            cImage_Height = sz.Height;

            // The window is 1/zoomX of the image on each axis, rounded for width but truncated for
            // height. For example, 3000 x 2000 at zoomX 3 gives a 1000 x 666 window.
            c = (double)cImage_Width / (double)zoomX;
            xsize = (int)(c + .5);


            // The left edge is the centre minus half the window, with the half computed by integer
            // division. With X = 600 and scale = 0.25, the centre is 2400 and the half is 3000 / 6
            // = 500, so x = 1900.
            c = (X) / scale - (cImage_Width / (2 * zoomX));
            x = (int)(c + .5);

            // The window is kept inside the image: near the right edge, a centre of 2900 would
            // give x = 2400 and end at 3400, so x becomes 3000 - 1000 = 2000. At zoomX 1 the
            // window is the whole image and x ends at 0.
            if ((x + xsize) > cImage_Width)
            {
                x = cImage_Width - xsize;
            }

            if (x < 0)
            {
                x = 0;
            }


            ysize = cImage_Height / zoomX;


            c = Y / scale - (cImage_Height / (2 * zoomX));
            y = (int)(c + .5);


            if (y < 0)
            {
                y = 0;
            }

            // For y the low edge is clamped first and the high edge second. Because ysize never
            // exceeds the image height, y still ends inside the image.
            if ((y + ysize) > cImage_Height)
            {
                y = cImage_Height - ysize;
            }



            z = BIG_CUR_IMAGE;      // bitmap
            // zoomX and zoomY are reused here as the destination size, which equals the window
            // size, so the crop below is copied pixel for pixel before the stretch.
            zoomX = xsize;              // square
            zoomY = ysize;              // square
            r1 = new Rectangle(x, y, xsize, ysize);

            // The crop keeps the source pixel format. It is then stretched to pbox2's current
            // size, and the intermediate crop is disposed once drawn.
            z2 = new Bitmap(r1.Width, r1.Height, z.PixelFormat);
            g = Graphics.FromImage(z2);
            r2 = new Rectangle(0, 0, zoomX, zoomY);

            g.DrawImage(z, r2, r1.X, r1.Y, r1.Width, r1.Height, GraphicsUnit.Pixel);
            g.Dispose();


            sourceImage = z2;
            destWidth = pbox2.Width;
            destHeight = pbox2.Height;
            resizedImage = new Bitmap(destWidth, destHeight);
            g1 = Graphics.FromImage(resizedImage);

            g1.DrawImage(sourceImage, 0, 0, resizedImage.Width, resizedImage.Height);
            g1.Dispose();
            z2.Dispose();
            pbox2.Image = resizedImage;
            pbox2.Visible = true;
        }


        /// <summary>
        /// Each zoom-offset menu item clears all nine checks through clearZoomDiff, checks itself
        /// and sets ZDIFF, so exactly one offset shows as chosen. The offset is applied on the next
        /// zoom2 call.
        /// </summary>
        private void mnu2_Click(object sender, System.EventArgs e)
        {
            clearZoomDiff();
            mnu2.Checked = true;
            ZDIFF = 2;
        }
        /// <summary>
        /// Unchecks the nine zoom-offset items. The caller then checks the one it selected.
        /// </summary>
        private void clearZoomDiff()
        {
            mnu0.Checked = false;
            mnu2.Checked = false;
            mnu4.Checked = false;
            mnu6.Checked = false;
            mnu8.Checked = false;
            mnun2.Checked = false;
            mnun4.Checked = false;
            mnun6.Checked = false;
            mnun8.Checked = false;
        }

        private void mnu0_Click(object sender, System.EventArgs e)
        {
            clearZoomDiff();
            mnu0.Checked = true;
            ZDIFF = 0;
        }

        private void mnu4_Click(object sender, System.EventArgs e)
        {
            clearZoomDiff();
            mnu4.Checked = true;
            ZDIFF = 4;
        }

        private void mnu6_Click(object sender, System.EventArgs e)
        {
            clearZoomDiff();
            mnu6.Checked = true;
            ZDIFF = 6;
        }

        private void mnu8_Click(object sender, System.EventArgs e)
        {
            clearZoomDiff();
            mnu8.Checked = true;
            ZDIFF = 8;
        }

        /// <summary>
        /// Any edit to the comment box clears CDone, including text set from code, as
        /// btnComment_Click does.
        /// </summary>
        private void txtComment_TextChanged(object sender, System.EventArgs e)
        {
            CDone = false;
        }

        /// <summary>
        /// Dual view off hides the second box and its zoom-offset menu. zoom2 and show2 both test
        /// mnuDualOff.Checked and return early.
        /// </summary>
        private void mnuDualOff_Click(object sender, System.EventArgs e)
        {
            mnuDualOn.Checked = false;
            mnuDualOff.Checked = true;
            pbox2.Visible = false;
            mnuZoomAdder.Visible = false;
        }

        /// <summary>
        /// Turning dual view on copies the main box's size and current image at once, rather than
        /// waiting for the next show2 call.
        /// </summary>
        private void mnuDualOn_Click(object sender, System.EventArgs e)
        {
            mnuDualOn.Checked = true;
            mnuDualOff.Checked = false;
            pbox2.Visible = true;
            pbox2.Height = pbox.Height;
            pbox2.Width = pbox.Width;
            pbox2.Image = pbox.Image;
            mnuZoomAdder.Visible = true;
        }

        //
        //  Zoom Display2
        //

        private void mnun8_Click(object sender, System.EventArgs e)
        {
            // Negative offsets reduce the zoom in the second view, down to the floor of 1 applied
            // in zoom2: Z = 6 with -8 gives 1.
            clearZoomDiff();
            mnun8.Checked = true;
            ZDIFF = -8;
        }

        private void mnun6_Click(object sender, System.EventArgs e)
        {
            clearZoomDiff();
            mnun6.Checked = true;
            ZDIFF = -6;
        }

        private void mnun4_Click(object sender, System.EventArgs e)
        {
            clearZoomDiff();
            mnun4.Checked = true;
            ZDIFF = -4;
        }

        private void mnun2_Click(object sender, System.EventArgs e)
        {
            clearZoomDiff();
            mnun2.Checked = true;
            ZDIFF = -2;
        }
        //
        // End Zoom Display2
        //

        private void mnuTracker_Click(object sender, EventArgs e)
        {
            // Sets up the UDP socket and endpoint that send uses, then launches the tracker
            // program from init_Path.
            String fn;
            // Path.Combine: under Mono a backslash in this path makes mono look for the tracker's
            // config and libraries in the wrong folder, and the tracker dies loading its icon.
            fn = Path.Combine(init_Path, "SPTracker.exe");
            try
            {
                //create the socket
                if (sock != null) { sock.Close(); }
                // Any earlier socket is closed first, so repeated clicks do not pile up open
                // sockets. The endpoint is a fixed local port.
                sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                //create the end point
                endpt = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9023);
                //allow socket broadcasting
                sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            }
            catch (Exception e1)
            {
                // If networking fails, tracking is turned off, so every later send returns at
                // once.
                SPTRACK = false;
                MessageBox.Show("Unable to open the networking.\n\n" + e1.ToString());
                return;
            }
            // These exit messages go out only if SPTRACK was already true from an earlier launch;
            // on the first launch they are skipped by send. A pause follows before the new process
            // starts.
            send("EXIT:");
            send("EXIT:");
            System.Threading.Thread.Sleep(X00);
            SPTRACK = true;
            System.Diagnostics.Process.Start(fn);

            // When an image is already open (path longer than one character), the new tracker is
            // told to load it and given the current rotation after a one-second wait, so it starts
            // in step with this window.
            if (CUR_IMAGE_PATH != null && CUR_IMAGE_PATH.Length > 1)
            {
                System.Threading.Thread.Sleep(1000);
                send("LOAD:" + CUR_IMAGE_PATH);
                System.Threading.Thread.Sleep(X00);
                send("ROTATE:" + ROTATE.ToString());
            }
        }

        /// <summary>
        /// Does nothing until mnuTracker_Click has set SPTRACK. Each message blocks the UI thread
        /// for MaxZ milliseconds before sending. ASCII encoding turns any non-ASCII character, for
        /// example in an image path, into '?'.
        /// </summary>
        private void send(String str)
        {
            byte[] msg;

            if (!SPTRACK) { return; }
            System.Threading.Thread.Sleep(MaxZ);

            //read in the users message
            msg = System.Text.Encoding.ASCII.GetBytes(str);
            //Send using a UDP broadcast (connectionless).
            sock.SendTo(msg, endpt);
        }


        /// <summary>
        /// Sends the exit message twice, then ends the application.
        /// </summary>
        private void btnExit_Click_1(object sender, EventArgs e)
        {
            send("EXIT:");
            send("EXIT:");
            Application.Exit();
        }

        /// <summary>
        /// P is zero-based, while columns are named from 1: P = 0 reads "Point1" from the current
        /// row of dtr. A missing column or a non-string value returns false. Otherwise TYPE keeps
        /// only the text before the first comma: "Grass,12" gives "Grass", and ",12" gives an empty
        /// type and false.
        /// </summary>
        private bool isData(int P, out string TYPE, bool check)
        {
            TYPE = "";
            String Pnt = "Point" + (P + 1).ToString();

            try
            {
                TYPE = dtr.GetString(dtr.GetOrdinal(Pnt));
            }
            catch
            {
                return false;
            }
            TYPE = TYPE.Substring(0, TYPE.IndexOf(","));
            if (TYPE.Length < 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A linear search of button labels 1 to 31 for an exact, case-sensitive match. Index 0 is
        /// never checked, and -1 means no label matched.
        /// </summary>
        private Int32 getIndex(string type)
        {
            for (int i = 1; i <= 31; i++)
            {
                if (type == btn[i]) { return i; }
            }
            return -1;
        }

        /// <summary>
        /// Writes the training summary into txtError as plain text: the overall percentage,
        /// per-category correct counts and percentages, per-category error counts, and every
        /// recorded mismatch. Only indices 1 to 30 are read.
        /// </summary>
        private void showTrain()
        {
            int i, width, total_points, sum_correct;
            double fpercent;
            String str, strval;
            errorType = new errors();

            txtError.Visible = true;
            btnSaveResults.Visible = true;
            txtError.Text = "TRAINING RESULTS\nNote the text version is best viewed with WordPad\n\n";

            total_points = sum_correct = 0;
            width = 11;

            // The overall total counts every index from 1 to 30, even ones with no label. For
            // example, 45 correct and 5 errors give 90.0 percent. A total of zero shows 0.0 rather
            // than dividing by zero.
            for (i = 1; i < 31; i++)
            {
                total_points += TrainCorrect[i] + TrainError[i];
                sum_correct += TrainCorrect[i];
            }

            if (total_points != 0)
            {
                fpercent = 100.0 * sum_correct / total_points;
            }
            else
            {
                fpercent = 0;
            }
            strval = String.Format("{0:f1}", fpercent);
            txtError.Text += "overall = " + strval + " percent correct\n\n";

            txtError.Text += "CORRECT CHOICES\n";
            for (i = 1; i < 31; i++)
            {
                if (btn[i] != null && btn[i] != "")
                {
                    total_points = TrainCorrect[i] + TrainError[i];
                    if (total_points > 0)
                    {
                        fpercent = 100.0 * TrainCorrect[i] / total_points;
                    }
                    else
                    {
                        fpercent = 0;
                    }
                    strval = String.Format("{0:f1}", fpercent);
                    str = btn[i];
                    // Labels are padded with spaces to 11 characters so the tab-separated columns
                    // line up. Longer labels are left as they are.
                    while (str.Length < width) { str += " "; }
                    txtError.Text += str + "\thad " + TrainCorrect[i] + " correct which is\t" + strval + " percent correct\n";
                }
            }

            txtError.Text += "\n\nINCORRECT CHOICES\n";
            for (i = 1; i < 31; i++)
            {
                if (btn[i] != null && btn[i] != "")
                {
                    str = btn[i];
                    while (str.Length < width) { str += " "; }
                    txtError.Text += str + "\thad " + TrainError[i] + " \tincorrect\n";
                }
            }

            txtError.Text += "\nTYPES OF ERROR\n";
            txtError.Text += "DB Classification\tYour Classification\n";

            // ErrorList holds errors objects, each pairing the database class with the user's
            // class, and they are listed in recorded order.
            for (i = 0; i < ErrorList.Count; i++)
            {
                errorType = (errors)ErrorList[i];
                txtError.Text += errorType.dbClass + " \t\t" + errorType.uClass + "\n";
            }
        }

        private void menuItem11_Click(object sender, EventArgs e)
        {
            string msg;
            msg = "The Training radio button is to allow a new SamplePoint user to compare their classifcations\n";
            msg += "with those of an 'expert'.  While in this mode, the trainees classifcation is NOT written to\n";
            msg += "the database.  It is compared with the 'expert' result and provides feedback to the trainee\n";
            msg += "when the answer is incorrect.  At the end of the grid points for the image, statistics are \n";
            msg += "displayed on the screen.";
            System.Windows.Forms.MessageBox.Show(msg, "Training Notes");
        }

        /// <summary>
        /// Shows category definitions in a Display window. It needs both a database and an image.
        /// Row KEY = 1 holds a Custom flag: "T" means the definitions come from the database for
        /// button keys 1 to 30; any other value shows the built-in list of nine categories.
        /// </summary>
        private void menuItem13_Click(object sender, EventArgs e)
        {
            String defText;
            Form n;


            if (STATE == state.NO_DATABASE || STATE == state.NO_IMAGE)
            {
                MessageBox.Show("Please select a database.");
                return;
            }
            // The connection is closed and reopened, and the error flag is cleared, so the check
            // inside the loop sees only failures from these queries.
            db.Close();
            db.Open();
            error = false;

            String sql, msg, def, key, shortkey;


            // Check for Custom Buttons Here
            try
            {
                // The KEY literal is quoted when keys are stored as text, and bare when they are
                // numeric.
                if (!KEY_is_STR)
                    sql = "SELECT Custom FROM DATA WHERE KEY = " + 1;
                else
                    sql = "SELECT Custom FROM DATA WHERE KEY =" + "'" + 1 + "'";

                dtr = db.GetRec(sql);
            }
            catch (Exception e1)
            {
                msg = e1.ToString();
                MessageBox.Show("Failed to Load Custom Buttons!!!" + "\n\n" + msg);
                dtr.Close();
                return;
            }
            try
            {
                // Read is called without checking its result. An empty table surfaces as an
                // exception at GetString below.
                dtr.Read();
            }
            catch
            {
                MessageBox.Show("Database MAY be empty, please check it.", "ERROR");
                return;
            }
            try
            {
                key = dtr.GetString(dtr.GetOrdinal("Custom"));
            }
            catch (Exception e1)
            {
                msg = e1.ToString();
                MessageBox.Show("Failed to Load Custom Buttons!!!" + "\n\n" + msg);
                dtr.Close();
                return;
            }

            if (key.Equals("T"))
            {
                defText = "";
                db.Open();
                // Each pass closes the previous reader before querying the next button key,
                // beginning with the reader used for the Custom flag.
                for (int i = 1; i <= 30; i++)
                {
                    dtr.Close();
                    def = null;
                    msg = null;
                    shortkey = null;
                    try
                    {
                        // IGNORE is raised only around the query and lowered on both paths. If the
                        // database layer sets error, loading stops with a message.
                        IGNORE = true;
                        sql = "SELECT BtnDef, DEF, ShortCut FROM DATA WHERE BtnKey = " + i;
                        dtr = db.GetRec(sql);
                        IGNORE = false;
                        if (error)
                        {
                            MessageBox.Show("Can't load the definitions.  Possibly due to an outmoded Database.", "ERROR");
                            return;
                        }
                    }
                    catch (Exception e1)
                    {
                        IGNORE = false;
                        msg = e1.ToString();
                        MessageBox.Show("Failed to Load Custom Button Definitions!!!" + "\n\n" + msg, "ERROR");
                        dtr.Close();
                        return;
                    }
                    dtr.Read();
                    try
                    {
                        IGNORE = true;
                        def = dtr.GetString(dtr.GetOrdinal("btnDef"));
                        IGNORE = false;
                    }
                    catch
                    {
                        // A missing or non-string button name leaves def empty, so that key adds
                        // nothing to the text.
                        IGNORE = false;
                        if (def == null)
                            def = "";
                        if (def.Length > 0) msg = "No data was provided.";
                    }
                    try
                    {
                        msg = dtr.GetString(dtr.GetOrdinal("DEF"));
                    }
                    catch
                    {
                        // A missing definition is replaced by two tabs so the line still keeps its
                        // column layout.
                        if (msg == null)
                            msg = "\t\t";
                    }
                    try
                    {
                        shortkey = dtr.GetString(dtr.GetOrdinal("ShortCut"));
                    }
                    catch
                    {
                        shortkey = "";
                    }
                    // Only keys with a name are listed, as "name<tab>definition", with "ShortCut =
                    // x" added when a shortcut exists, and a blank line after each entry.
                    if (def != "")
                    {
                        if (shortkey != "")
                            defText += def + "\t" +
                            msg + "\t" + "ShortCut = " + shortkey + "\n\n";
                        else
                            defText += def + "\t" +
                            msg + "\n\n";
                    }
                }
            }
            else
            {
                defText = "Grass\tAny portion of annual or perennial grass, green or senesced, still attached to the plant.  ShortCut = g\n\n";
                defText += "Forb\tAny portion of annual or perennial forb, green or senesced, still attached to the plant.    ShortCut = f\n\n";
                defText += "Shrub\tAny portion of a shrub, herbaceous or woody, still attached to the plant.                  ShortCut = h\n\n";
                defText += "Cactus\tAny portion of a cactus, alive or dead, still attached to the plant.                      ShortCut = c\n\n";
                defText += "Litter\tOrganic matter detached from the plant in contact with the soil or other litter.          ShortCut = l\n\n";
                defText += "Soil\tMineral soil, compost, fine gravel, cracks in soil or soil with a thin organic crust layer. ShortCut = s\n\n";
                defText += "Rock\tStone particle large enough to completely absorb energy from a falling raindrop, typically ~3/4”. ShortCut = r\n\n";
                defText += "Unknown\tAny point that is not characterized by any other category, such as areas obscured by blur or shadow. ShortCut = u\n\n";
                defText += "Invasive\tAny portion of a non-native grass, forb, shrub or tree, still attached to the plant.     ShortCut = i";
            }
            // The text is handed to the Display form through the shared errorMsg field, so it must
            // be set before the form is created. The form opens non-modally.
            errorMsg = defText;
            n = new Display();
            n.MdiParent = null;
            n.Show();
            return;
        }

        private void btnSaveResults_Click(object sender, EventArgs e)
        {
            StreamWriter sw;
            // The name is the image path with its last four characters (such as ".jpg") replaced
            // by "_Train_" plus the unpadded month, day and year, and ".txt". Saves on the same
            // day append to the same file, each with its own timestamp heading.
            string fn = CUR_IMAGE_PATH.Substring(0, CUR_IMAGE_PATH.Length - 4) + "_Train_" + System.DateTime.Now.Month + "_" + System.DateTime.Now.Day + "_" + System.DateTime.Now.Year + ".txt";

            try
            {

                sw = new StreamWriter(fn, true);
                sw.WriteLine("TRAINING RESULTS for " + System.DateTime.Now + "\n");
                sw.Write(txtError.Text + "\n\n\n");
                sw.Close();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Unable to save the results.", "Write Error");
            }
        }

        /// <summary>
        /// Unchecks all four colour items; each caller then checks the one it chose.
        /// </summary>
        private void resetmnus()
        {
            mnuTeal.Checked = false;
            mnuBlue.Checked = false;
            mnuBrightGreen.Checked = false;
            mnuRed.Checked = false;
        }
        /// <summary>
        /// Each colour handler sets ACTIVECOLOR, clears the checks, saves the ini file and then
        /// checks its own item. Save_INI must run after ACTIVECOLOR is set, because it writes that
        /// value.
        /// </summary>
        private void mnuTeal_Click(object sender, EventArgs e)
        {
            ACTIVECOLOR = Color.FromArgb(0, 255, 255);
            resetmnus();
            Save_INI();
            mnuTeal.Checked = true;
        }

        private void mnuRed_Click(object sender, EventArgs e)
        {
            ACTIVECOLOR = Color.Red;
            resetmnus();
            Save_INI();
            mnuRed.Checked = true;
        }

        private void mnuBrightGreen_Click(object sender, EventArgs e)
        {
            // The red component of bright green is MaxZ, as it is in Load_INI.
            ACTIVECOLOR = Color.FromArgb(MaxZ, 255, 0);
            resetmnus();
            Save_INI();
            mnuBrightGreen.Checked = true;
        }

        private void mnuBlue_Click(object sender, EventArgs e)
        {
            ACTIVECOLOR = Color.DarkSlateBlue;
            resetmnus();
            Save_INI();
            mnuBlue.Checked = true;

        }

        /// <summary>
        /// Downloads a short text file and compares the integer after its first '.' with Iversion.
        /// With silent = true, only the newer-version notice appears and no browser opens; every
        /// other outcome returns quietly.
        /// </summary>
        private void readWeb(bool silent)
        {
            String site, msg1, msg, lineIn;
            String str;
            Int32 ServerVersion;
            msg1 = null;
            
            site = "http://updates.example/SamplePointVersion.txt";
            
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                msg1 = client.DownloadString(site);
            }
            catch (Exception e)
            {
                msg = "Unable to connect to the version data on the internet." + "\n\n" + e.Message;
                if (!silent)
                {
                    MessageBox.Show(msg, "Internet ERROR");
                }
                return;
            }

            // The text must contain "SamplePoint"; everything after its first '.' must parse as
            // one integer. For example, "SamplePoint 1.42" followed by a newline gives 42, because
            // int.Parse accepts leading and trailing white space.
            if (msg1.IndexOf("SamplePoint") >= 0)
            {
                lineIn = msg1.Substring(msg1.IndexOf(".") + 1);

                try
                {
                    ServerVersion = int.Parse(lineIn); // server version

                }
                catch
                {
                    if (!silent)
                    {
                        MessageBox.Show("The data on the server is corrupted!  Sorry!", "Server Problem");
                    }
                    return;
                }
                // A newer number always shows a message, even when silent. Only an interactive
                // check then opens the site, with Internet Explorer tried if the default handler
                // fails.
                if (Iversion < ServerVersion) // a newer samplepoint program exists, let's update!
                {
                    msg = "A newer version of SamplePoint is available on the Website \nhttp://updates.example" + "  \n\n";
                    // Versions are displayed as "1." followed by the integer, so Iversion 42 shows
                    // as 1.42.
                    msg += "This is version 1." + Iversion.ToString() + " and version 1." + ServerVersion.ToString() + " is available.\n\n";
                    if (!silent)
                    {
                        msg += "You will be automatically connected!";
                    }
                    MessageBox.Show(msg, "New Version is Available.");
                    if (!silent)
                    {

                        str = "http://updates.example";
                        try
                        {
                            System.Diagnostics.Process.Start(str);
                        }
                        catch (Exception)
                        {
                            System.Diagnostics.Process.Start("IExplore.exe", str);  // alternate way to get to site!
                        }
                        return;
                    }

                }
                else if (Iversion == ServerVersion && !silent)
                {
                    msg = "You already have the latest version.";
                    MessageBox.Show(msg, "Verion is current");
                    return;
                }
                else if (Iversion > ServerVersion && !silent) // Exe is newer than the version information on the website!
                {
                    msg = "The server is not yet updated, your version is newer than the version information on the server.";
                    MessageBox.Show(msg, "Server not yet updated");
                    return;
                }
                return;
            }
            else // No Version Info Found!
            {
                if (!silent)
                {
                    MessageBox.Show("Bad version information on the server!!!", "Server Error");
                }
                return;
            }
        }

        private void mnuCkUpdate_Click(object sender, EventArgs e)
        {
            readWeb(false);
        }

        /// <summary>
        /// This handler and rbDBase_CheckedChanged share the same logic: the label shows the
        /// shortened image path unless the database option is checked, in which case it shows
        /// ExcelName. Both run when either radio button changes.
        /// </summary>
        private void rbCurImage_CheckedChanged(object sender, System.EventArgs e)
        {
            if (STATE == state.NO_DATABASE) { return; }
            if (!rbDBase.Checked)
            {
                lblImage.Text = trunc (CUR_IMAGE_PATH);
            }
            else
            {
                lblImage.Text = trunc(ExcelName);
            }
        }

        private void rbDBase_CheckedChanged(object sender, System.EventArgs e)
        {
            if (STATE == state.NO_DATABASE) { return; }
            if (!rbDBase.Checked)
            {
                lblImage.Text = trunc(CUR_IMAGE_PATH);
            }
            else
            {
                lblImage.Text = trunc(ExcelName);
            }
        }


        /// <summary>
        /// The comment is passed through the shared tmpComment field. It is copied out before the
        /// modal dialog opens and copied back after the dialog closes, so frmComment must edit
        /// tmpComment. If the text changes, setting it back raises txtComment_TextChanged, which
        /// clears CDone.
        /// </summary>
        private void btnComment_Click(object sender, System.EventArgs e)
        {
            Form f2;

            if (STATE == state.NO_DATABASE) { return; }

            tmpComment = txtComment.Text;
            f2 = new frmComment();
            f2.ShowDialog();
            txtComment.Text = tmpComment;
        }

    }
}
