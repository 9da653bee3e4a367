// SamplePoint.cs
//
//  This version also counts classes and display the results

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SamplePoint
{
	public partial class Form1 : System.Windows.Forms.Form 
    {
        //-------------------------------------------------------------------------------
        private void StampRing()
        {
            int xi, yi, X2, Y2;
            int jx, jy, j1, j2, i1, i2;
            Color user = INACTIVECOLOR;
            // ratio converts picture-box coordinates into full-image pixels. For example, a
            // 2000-pixel-wide image shown in a 500-pixel box gives 4.0, so a point stored at x 120
            // is drawn at pixel 480.
            double ratio = (double)BIG_CUR_IMAGE.Width / (double)pbox.Width;
            
            // size is the half-gap left unpainted around the centre, and OUTSIDE is how far each
            // arm reaches. With X2 = 100, the horizontal arms cover pixels 80 to 98 and 102 to
            // 120, so pixels 99 to 101 stay untouched.
            int size = 2;
            int OUTSIDE = 20;
            // Images whose width or height is at most X00 get arms of 5 pixels instead of 20. This
            // also shortens how far an arm can run past the right or bottom edge.
            if (BIG_CUR_IMAGE.Width <= X00 || BIG_CUR_IMAGE.Height <= X00)
            {
                OUTSIDE = 5;
            }
            // The coordinates come from setXY in grid mode and from setXYRand(2000) in random
            // mode. The drawing loops below then read xPoint and yPoint.
            if (RANDOM == false)
            {
                setXY();
            }
            else
            {
                setXYRand(2000);
            }
            if (RANDOM == false)
            {
                // In grid mode the first N-1 entries of xPoint are crossed with the first N-1
                // entries of yPoint, giving (N-1) × (N-1) intersections. N = 6 gives 25 crosses,
                // the same count SaveGrid stores as GridSize.
                for (xi = 1; xi < N; xi++)
                {
                    for (yi = 1; yi < N; yi++)
                    {
                        try
                        {
                            X2 = (int)((double)xPoint[xi - 1] * ratio);
                            Y2 = (int)((double)yPoint[yi - 1] * ratio);
                            // The start of the left arm is clamped to 0, so a point near the left
                            // edge still draws the part that fits. When X2 is below size, j1 also
                            // clamps to 0 and only pixel 0 is painted.
                            jx = X2 - OUTSIDE;
                            if (jx < 0)
                            {
                                jx = 0;
                            }
                            j1 = X2 - size;
                            if (j1 < 0)
                            {
                                j1 = 0;
                            }
                            for (i1 = jx; i1 <= j1; i1++)
                            {
                                BIG_CUR_IMAGE.SetPixel(i1, Y2, user);
                            }

                            // The end of the right arm is not clamped. A point within OUTSIDE
                            // pixels of the right edge makes SetPixel throw, and that exception is
                            // handled by the catch below.
                            j2 = X2 + size;
                            for (i2 = j2; i2 <= X2 + OUTSIDE; i2++)
                            {
                                BIG_CUR_IMAGE.SetPixel(i2, Y2, user);
                            }
                            // The vertical arms follow the same rule on the Y axis: the top end is
                            // clamped to 0 and the bottom end is not.
                            jy = Y2 - OUTSIDE;
                            if (jy < 0)
                            {
                                jy = 0;
                            }
                            j1 = Y2 - size;
                            if (j1 < 0)
                            {
                                j1 = 0;
                            }
                            for (i1 = jy; i1 <= j1; i1++)
                            {
                                BIG_CUR_IMAGE.SetPixel(X2, i1, user);
                            }

                            j2 = Y2 + size;
                            for (i2 = j2; i2 <= Y2 + OUTSIDE; i2++)
                            {
                                BIG_CUR_IMAGE.SetPixel(X2, i2, user);
                            }

                        }  // end try
                        catch
                        {
                            // The first SetPixel failure warns once and ends the whole stamping
                            // pass. Crosses drawn before it stay on the image.
                            MessageBox.Show("Image may be TOO small, program is intended for larger resolution.", "ERROR");
                            return;
                        }
                    }  // inner for  
                }  // outside for
            } //if (RANDOM == false )
            else
            {
                // In random mode each of the N points pairs xPoint[k] with yPoint[k], so there are
                // N crosses in all. This matches G = N in SaveGrid.
                for (xi = 1; xi <= N; xi++)
                {
                    X2 = (int)((double)xPoint[xi - 1] * ratio);
                    Y2 = (int)((double)yPoint[xi - 1] * ratio);
                    try
                    {

                        jx = X2 - OUTSIDE;
                        if (jx < 0)
                        {
                            jx = 0;
                        }
                        j1 = X2 - size;
                        if (j1 < 0)
                        {
                            j1 = 0;
                        }
                        for (i1 = jx; i1 <= j1; i1++)
                        {
                            BIG_CUR_IMAGE.SetPixel(i1, Y2, user);
                        }

                        j2 = X2 + size;
                        for (i2 = j2; i2 <= X2 + OUTSIDE; i2++)
                        {
                            BIG_CUR_IMAGE.SetPixel(i2, Y2, user);
                        }
                        jy = Y2 - OUTSIDE;
                        if (jy < 0)
                        {
                            jy = 0;
                        }
                        j1 = Y2 - size;
                        if (j1 < 0)
                        {
                            j1 = 0;
                        }
                        for (i1 = jy; i1 <= j1; i1++)
                        {
                            BIG_CUR_IMAGE.SetPixel(X2, i1, user);
                        }

                        j2 = Y2 + size;
                        for (i2 = j2; i2 <= Y2 + OUTSIDE; i2++)
                        {
                            BIG_CUR_IMAGE.SetPixel(X2, i2, user);
                        }
                    }  // end try
                    catch
                    {
                        // break leaves the only loop here, so the method ends after the first
                        // failure, as the return does in grid mode.
                        MessageBox.Show("Image may be TOO small, program is intended for larger resolution.", "ERROR");
                        break;
                    }
                } // xi
            } // if (RANDOM == true )
        }

        //-----------------------------------------------------
        private void btnFit_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is shown only while restore reloads the image and applies the zoom
            // again.
            Cursor.Current = Cursors.WaitCursor;
            restore();
            Cursor.Current = Cursors.Default;
        }
        //-----------------------------------------------------
        private void restore()
        {
            double Z;
            // Z starts at 8. That value is what zoom receives if the text cannot be parsed.
            Z = 8.0;
            
            try
            {
                double X;
                // The text is read as a double, truncated toward zero, made positive and raised to
                // at least 1. So "-3.7" becomes 3 and "0.4" becomes 1.
                X = double.Parse(txtZoom.Text);
                Z = (int)X;
                if (Z < 0)
                {
                    Z = -Z;
                }
                if (Z < 1)
                {
                    Z = 1;
                }
                ZOOM = (int)Z;
            }
            catch
            {
            }
            // Whether or not parsing succeeded, reload runs first and then zoom is applied around
            // ZX, ZY with factor Z.
            reload();
            zoom(ZX, ZY, Z);
            // The box is rewritten from ZOOM, so after a parse failure it shows the previous ZOOM
            // instead of the text that was typed.
            txtZoom.Text = ZOOM.ToString();
        }
        //-----------------------------------------------------
        private void btnGrass_Click(object sender, System.EventArgs e)
        {
            one();
        }
        private void one()
        {
                // The click is ignored unless the first class button is visible and a current
                // point exists (P not negative).
                if (btnGrass.Visible == false )
                {
                    return;
                }
                if (P < 0)
                {
                    return;
                }
                // The saved value is the class label followed by the point's colour. For example,
                // a label Sand with colour (120, 98, 40) gives "Sand, 120, 98, 40".
                string str = btn[1] + getStr();
                SavePoint(P, str);
                // Refresh paints SaddleBrown at once. Without it the flash would not be seen,
                // because the colour goes back to Tan before the handler returns.
                btnGrass.BackColor = Color.SaddleBrown;
                btnGrass.Refresh();
                    GC.Collect();
                    btnGrass.BackColor = Color.Tan;
                    // moveOne runs only after the save, so P still names the point just written
                    // while SavePoint runs.
                    moveOne();
        }
        //---------------------------------------------------
        private string getStr()
        {
            int i, j;
            string str;
            Cursor.Current = Cursors.WaitCursor;
            int N_1 = N - 1;
            if (RANDOM == false)
            {
                // In grid mode P is split into i = P / (N-1) and j = P % (N-1). With N = 6, P = 7
                // gives i = 1 and j = 2. In random mode both indexes are P itself.
                j = P % N_1;
                i = P / N_1;
            }
            else
            {
                i = P;
                j = P;
            }   // if statement for random

            Color user;
            double ratio = (double)BIG_CUR_IMAGE.Width / (double)pbox.Width;
            
            int x = xPoint[i];
            int y = yPoint[j];
            // The colour comes from colorTable[P]. Each channel is written as a decimal from 0 to
            // 255 after a comma and a space, giving for example ", 120, 98, 40".
            user = colorTable[P];
                str = ", " + user.R.ToString() + ", " + user.G.ToString() + ", " + user.B.ToString();
            return (str);
        }

        //---------------------------------------------------
        private void SavePoint(int P, string str)
        {
            // Saving requires BEGIN to be true. The focus handlers of txtPT and txtZoom hold BEGIN
            // false while either box has focus, so no save happens then.
            if (BEGIN == false)
            {
                MessageBox.Show("Please restart with the BEGIN BUTTON!");
                return;
            }
            string sqlS, Ustr, Tstr;
            string dbstr = str;
            int p = dbstr.IndexOf("ShortCut =,");
            if (p > 0)
            {
                string T1 = dbstr.Substring(0, p);
                string X = dbstr.Substring(p + 11);
                dbstr = T1 + X;
            }
            // A fresh errors object on each call means each training mismatch added to ErrorList
            // is its own entry.
            errorType = new errors();
            if (SNAPZOOM == true)
            {
                txtZoom.Text = SNAPVALUE.ToString();
            }
            int elapsedMSEC = Environment.TickCount;
            // The previous reader is closed before the connection is reopened. The record for KEY
            // is then read, so dtr sits on that record when isData runs.
            dtr.Close();
            db.Open();
            if (KEY_is_STR == false)
            {
                sqlS = "SELECT * FROM DATA Where Key = " + KEY;
            }
            else
            {
                // A string key is wrapped in single quotes with any embedded apostrophes doubled.
                // A numeric key is inserted as is.
                sqlS = "SELECT * FROM DATA Where Key = " + "'" + KEY.ToString().Replace("'", "''") + "'";
            }
            dtr = db.GetRec(sqlS);
            dtr.Read();

            // isData is evaluated first in every mode, so Tstr is always assigned. Outside
            // training, a point that already holds data asks for confirmation, and any answer but
            // Yes leaves the record unchanged.
            if (isData(P, out Tstr, true) && rbTrain.Checked == false)
            {
                if (MessageBox.Show("This point already contains data, did you mean to overwite it?", "Possible Error?",
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            // Training mode only compares and never writes to the database. Ustr is the user's
            // label, the text before the first comma, and Tstr is the stored value from isData.
            if (rbTrain.Checked == true)
            {
                Ustr = str.Substring(0, str.IndexOf(","));
                // An empty Tstr means nothing is stored for the point. The message reports the
                // one-based number P + 1.
                if (Tstr == "")
                {
                    MessageBox.Show("No Data in the Database for point = " + (P + 1).ToString());
                    return;
                }
                // getIndex gives the slot of the stored label in TrainCorrect and TrainError. A
                // match adds one to TrainCorrect; a mismatch adds one to TrainError.
                int indexOf = getIndex(Tstr);
                if (Ustr == Tstr)
                {
                    TrainCorrect[indexOf] = TrainCorrect[indexOf] + 1;
                }
                else
                {
                        errorMsg = "ERROR\n\n\nYour input = "+Ustr+"       \nDataBase  = "+Tstr;
                        // WIDTH and HEIGHT are computed from the form location plus half the
                        // picture box size, with 150 extra pixels horizontally. Both are set,
                        // along with errorMsg, before the modal MsgBox opens.
                        WIDTH = 150 + pbox.Width /2 + this.Location.X;
                        HEIGHT = pbox.Height /2 + this.Location.Y;
                        Form MsgForm = new MsgBox();
                        MsgForm.ShowDialog();
                        // The mismatch is stored as a pair: the database class and the user's
                        // class.
                        errorType.dbClass = Tstr;
                        errorType.uClass = Ustr;
                        ErrorList.Add(errorType);
                        TrainError[indexOf]++;   
                }
                return;
            }

            elapsedMSEC = Environment.TickCount - elapsedMSEC;
            if (KEY_is_STR == false)
            {
                // The column name is "Point" followed by P + 1, because P counts from 0, so P = 0
                // updates Point1. Apostrophes in the value are doubled so it stays a single SQL
                // string literal.
                sqlS = "UPDATE DATA SET Point" + (P + 1) + " = '" + str.Replace("'", "''") + "' WHERE KEY = " + KEY;
            }
            else
            {
                sqlS = "UPDATE DATA SET Point" + (P + 1) + " = '" + str.Replace("'", "''") + "' WHERE KEY = '" + KEY.ToString().Replace("'", "''") + "'";
            }
            elapsedMSEC = Environment.TickCount;
            
                db.UpDate(sqlS);
            elapsedMSEC = Environment.TickCount - elapsedMSEC;
                db.Close();
            elapsedMSEC = Environment.TickCount - elapsedMSEC;
        }
        //-----------------------------------------------------
        private void SaveGrid()
        {
            // Waits until the alive flag is clear and the thread in next, if any, has finished,
            // checking every DBLimit milliseconds before the database is touched.
            while (alive || (next != null && next.IsAlive)) { System.Threading.Thread.Sleep(DBLimit); }
            dtr.Close();
            int G;
            db.Open();
            string sqlS;
            // GridSize matches the number of crosses StampRing draws: (N-1)² in grid mode, so N =
            // 6 gives 25, and N in random mode.
            if (RANDOM == false)
            {
                G = (N - 1) * (N - 1);
            }
            else
            {
                G = N;
            }
            if (KEY_is_STR == false)
            {
                sqlS = "UPDATE DATA SET GridSize = " + G + " WHERE KEY = " + KEY;
            }
            else
            {
                sqlS = "UPDATE DATA SET GridSize = " + G + " WHERE KEY = '" + KEY.ToString().Replace("'", "''") + "'";
            }
            db.UpDate(sqlS);
            db.Close();
        }
        //---------------------------------------------------
        private void btnForb_Click(object sender, System.EventArgs e)
        {
            two();
        }
        private void two()
        {
            // The second class button uses the same guard, save, flash and move sequence. The
            // statistics later match its stored label against btn[2].
            if (btnForb.Visible == false )
            {
                return;
            }
            if (P < 0)
            {
                return;
            }
            // Label index 2 makes this button's saved values count under class 2 in both
            // statistics passes.
            string str = btn[2] + getStr();
            SavePoint(P, str);
            btnForb.BackColor = Color.SaddleBrown;
            btnForb.Refresh();
                GC.Collect();
                btnForb.BackColor = Color.Tan;
                moveOne();
        }
        //------------------------------------------------
        private void btnShrub_Click(object sender, System.EventArgs e)
        {
            three();
        }
        private void three()
        {
            // The third class button follows the same sequence, and its label is btn[3].
            if (btnShrub.Visible == false )
            {
                return;
            }
            if (P < 0)
            {
                return;
            }
            // Values saved here are later counted wherever a stored label equals btn[3].
            string str = btn[3] + getStr();
            SavePoint(P, str);
            btnShrub.BackColor = Color.SaddleBrown;
            btnShrub.Refresh();
                GC.Collect();
                btnShrub.BackColor = Color.Tan;
                moveOne();
        }
        //-----------------------------------------------
        private void btnCactus_Click(object sender, System.EventArgs e)
        {
            four();
        }
        private void four()
        {
            // The fourth class button is guarded by its own visibility and by a valid current
            // point P.
            if (btnCactus.Visible == false )
            {
                return;
            }
            if (P < 0)
            {
                return;
            }
            // btn[4] supplies the label, and getStr appends the colour of point P.
            string str = btn[4] + getStr();
            SavePoint(P, str);
            btnCactus.BackColor = Color.SaddleBrown;
            btnCactus.Refresh();
                GC.Collect();
                btnCactus.BackColor = Color.Tan;
                moveOne();
        }
        //--------------------------------------------
        private void btnLitter_Click(object sender, System.EventArgs e)
        {
            five();
        }
        private void five()
        {
            // The fifth class button uses the same guard, save, flash and move sequence.
            if (btnLitter.Visible == false )
            {
                return;
            }
            if (P < 0)
            {
                return;
            }
            // Values saved with btn[5] are tallied under class 5 by the statistics.
            string str = btn[5] + getStr();
            SavePoint(P, str);
            btnLitter.BackColor = Color.SaddleBrown;
            btnLitter.Refresh();
                GC.Collect();
                btnLitter.BackColor = Color.Tan;
                moveOne();
        }
        //-------------------------------------------------
        private void btnSoil_Click(object sender, System.EventArgs e)
        {
            six();
        }
        private void six()
        {
            // The sixth class button does nothing while hidden or while no point is selected.
            if (btnSoil.Visible == false )
            {
                return;
            }
            if (P < 0)
            {
                return;
            }
            // btn[6] supplies the label stored in the Point column for P.
            string str = btn[6] + getStr();
            SavePoint(P, str);
            btnSoil.BackColor = Color.SaddleBrown;
            btnSoil.Refresh();
                GC.Collect();
                btnSoil.BackColor = Color.Tan;
                moveOne();
        }
        //----------------------------------------------------
        private void btnRock_Click(object sender, System.EventArgs e)
        {
            seven();
        }
        private void seven()
        {
            // The seventh class button follows the same sequence as the other class buttons.
            if (btnRock.Visible == false )
            {
                return;
            }
            if (P < 0)
            {
                return;
            }
            // Values saved with btn[7] are tallied under class 7.
            string str = btn[7] + getStr();
            SavePoint(P, str);
            btnRock.BackColor = Color.SaddleBrown;
            btnRock.Refresh();
                GC.Collect();
                btnRock.BackColor = Color.Tan;
                moveOne();
        }
        //--------------------------------------------
        private void btnOther_Click(object sender, System.EventArgs e)
        {
            eight();
        }
        private void eight()
        {
            // The eighth class button is the last one with its own handler in this part of the
            // form.
            if (btnOther.Visible == false )
            {
                return;
            }
            if (P < 0)
            {
                return;
            }
            // btn[8] supplies the label. Classes 9 to 30 appear only in the statistics
            // comparisons.
            string str = btn[8] + getStr();
            SavePoint(P, str);
            btnOther.BackColor = Color.SaddleBrown;
            btnOther.Refresh();
                GC.Collect();
                btnOther.BackColor = Color.Tan;
                moveOne();
        }
        //--------------------------------------------
        private void menuItem16_Click(object sender, System.EventArgs e)
        {
            string str;
            // Up to 30 classes are handled. Arrays are sized MAXBTN + 1 so that indexes 1 to 30
            // can be used directly.
            const int MAXBTN = 30;

            int i =0;
            int j=0;
            int pRecognised = 0;
            // initialize the count for the buttons press types
            int[] total     = new int[MAXBTN+1];
            int[] totAll    = new int[MAXBTN+1];
            // ErrorDist holds, for each class and image key, how many points on that image carry
            // that class label.
            int[,]  ErrorDist = new int[MAXBTN+1 , key_count +1];
            // The factor that turns an image's counts into percentages of its own recognised points.
            double[] dImage = new double[key_count + 1];
            double diff = 0;
            double k = 0;
            double z;
            int nz;
            // Errorcount and keycount are shared fields reset for this run. keycount ends up as
            // the number of images with at least one recognised point.
            Errorcount = 0;
            keycount = 0;
            int c = 0;
            if (STATE == state.NO_WORK)
            {
                MessageBox.Show("You must first select an Excel SamplePoint Database.");
                return;
            }
            // The shared Average and Stdv arrays are zeroed, so classes that get no new result
            // show 0 rather than a value from an earlier run.
            for (z = 1; z <= MAXBTN; z++)
            {
                totAll[(int)z] = 0;
                Average[(int)z] = 0.0;
                Stdv[(int)z] = 0.0;
            }

            for (z = 1; z <= MAXBTN; z++)
            {
                for (nz = 1; nz <= key_count; nz++)
                {
                    // Every cell starts negative. The >= 0 tests in the average and deviation
                    // loops then skip images that were never filled in, such as those after the
                    // scan stops early.
                    ErrorDist[(int)z,nz] = -101001010;
                }
            }
            // The progress bar and label are shown for the scan. They are hidden again on the
            // early return and at the normal end.
            pbOut.Visible = true;
            lblPrg.Visible = true;
            lblPrg.Refresh();
            //=========
            i = 1;
            db.Close();
            // START, BIG FOR LOOP
            db.Open();
             while (i <= key_count)
             {
                // getCell with point 0 returns "image, comment, size", or "NA" when the record or
                // a required field cannot be read.
                str = getCell(i, 0);
                if (str == null || str == "" || str == "NA")
                {
                    // A missing record ends the scan once at least five images have been read (i
                    // of 6 or more). Before that point, the check is refused and the method
                    // returns.
                    if (i >= 6)
                    {
                        break;
                    }
                    MessageBox.Show("You have less than 5 images Classified.  SamplePoint recommends using 5 or more samples. Check Margin of Error will not run.");
                    pbOut.Visible = false;
                    lblPrg.Visible = false;
                    lblPrg.Refresh();
                    return;
                }
                // The grid size is the text after the last comma. "a.jpg, dry, 25" becomes " dry,
                // 25" and then " 25", which int.Parse accepts despite the leading space.
                str = str.Substring(str.IndexOf(",") + 1);
                str = str.Substring(str.LastIndexOf(",") + 1);
                gridsize = int.Parse(str);
                // DB is one-based, with one slot per point. It is cleared so that values from the
                // previous image cannot be counted again.
                DB = new string[gridsize + 1];
                pRecognised = 0;
                for (z = 0; z <= MAXBTN; z++)
                {
                    total[(int)z] = 0;
                }
                for (j = 1; j <= gridsize; j++)
                {
                    DB[j] = null;
                }
                for (j = 1; j <= gridsize; j++)
                {
                    if (j == 1)
                    {
                        // A single call with point 1 loads every Point column of this image into
                        // DB. Later points are then read straight from DB without querying.
                        getCell(i, j);
                    }
                    str = DB[j];
                    if (str != null)
                    {
                        // The label is the text before the first comma of the stored value, such
                        // as "Sand" from "Sand, 120, 98, 40".
                        str = str.Substring(0, str.IndexOf(","));
                    }
                    // Points with no stored value or an empty label are skipped and never touch
                    // pRecognised.
                    if (str != null && str != "")
                    {
                        // pRecognised counts the points on this image whose label matches a defined
                        // button. The final else undoes the increment for an unknown label.
                        pRecognised++;

                        // Labels are compared exactly, including case, against buttons 1 to 30 in
                        // order, and the first match wins. total counts per image and totAll
                        // across all images.
                        if (btn[1] != null && btn[1].Equals(str))
                        {
                            total[1]++;
                            totAll[1]++;
                        }
                        else if (btn[2] != null && btn[2].Equals(str))
                        {
                            total[2]++;
                            totAll[2]++;
                        }
                        else if (btn[3] != null && btn[3].Equals(str))
                        {
                            total[3]++;
                            totAll[3]++;
                        }
                        else if (btn[4] != null && btn[4].Equals(str))
                        {
                            total[4]++;
                            totAll[4]++;
                        }
                        else if (btn[5] != null && btn[5].Equals(str))
                        {
                            total[5]++;
                            totAll[5]++;
                        }
                        else if (btn[6] != null && btn[6].Equals(str))
                        {
                            total[6]++;
                            totAll[6]++;
                        }
                        else if (btn[7] != null && btn[7].Equals(str))
                        {
                            total[7]++;
                            totAll[7]++;
                        }
                        else if (btn[8] != null && btn[8].Equals(str))
                        {
                            total[8]++;
                            totAll[8]++;
                        }
                        else if (btn[9] != null && btn[9].Equals(str))
                        {
                            total[9]++;
                            totAll[9]++;
                        }
                        else if (btn[10] != null && btn[10].Equals(str))
                        {
                            total[10]++;
                            totAll[10]++;
                        }
                        else if (btn[11] != null && btn[11].Equals(str))
                        {
                            total[11]++;
                            totAll[11]++;
                        }
                        else if (btn[12] != null && btn[12].Equals(str))
                        {
                            total[12]++;
                            totAll[12]++;
                        }
                        else if (btn[13] != null && btn[13].Equals(str))
                        {
                            total[13]++;
                            totAll[13]++;
                        }
                        else if (btn[14] != null && btn[14].Equals(str))
                        {
                            total[14]++;
                            totAll[14]++;
                        }
                        else if (btn[15] != null && btn[15].Equals(str))
                        {
                            total[15]++;
                            totAll[15]++;
                        }
                        else if (btn[16] != null && btn[16].Equals(str))
                        {
                            total[16]++;
                            totAll[16]++;
                        }
                        else if (btn[17] != null && btn[17].Equals(str))
                        {
                            total[17]++;
                            totAll[17]++;
                        }
                        else if (btn[18] != null && btn[18].Equals(str))
                        {
                            total[18]++;
                            totAll[18]++;
                        }
                        else if (btn[19] != null && btn[19].Equals(str))
                        {
                            total[19]++;
                            totAll[19]++;
                        }
                        else if (btn[20] != null && btn[20].Equals(str))
                        {
                            total[20]++;
                            totAll[20]++;
                        }
                        else if (btn[21] != null && btn[21].Equals(str))
                        {
                            total[21]++;
                            totAll[21]++;
                        }
                        else if (btn[22] != null && btn[22].Equals(str))
                        {
                            total[22]++;
                            totAll[22]++;
                        }
                        else if (btn[23] != null && btn[23].Equals(str))
                        {
                            total[23]++;
                            totAll[23]++;
                        }
                        else if (btn[24] != null && btn[24].Equals(str))
                        {
                            total[24]++;
                            totAll[24]++;
                        }
                        else if (btn[25] != null && btn[25].Equals(str))
                        {
                            total[25]++;
                            totAll[25]++;
                        }
                        else if (btn[26] != null && btn[26].Equals(str))
                        {
                            total[26]++;
                            totAll[26]++;
                        }
                        else if (btn[27] != null && btn[27].Equals(str))
                        {
                            total[27]++;
                            totAll[27]++;
                        }
                        else if (btn[28] != null && btn[28].Equals(str))
                        {
                            total[28]++;
                            totAll[28]++;
                        }
                        else if (btn[29] != null && btn[29].Equals(str))
                        {
                            total[29]++;
                            totAll[29]++;
                        }
                        else if (btn[30] != null && btn[30].Equals(str))
                        {
                            total[30]++;
                            totAll[30]++;
                        }
                        else
                        {
                            pRecognised--;
                        }
                    }
                }
                // Only images with at least one recognised point enter the statistics. Any other
                // image gets a negative entry for each defined class and is left out.
                if (pRecognised > 0)
                {
                    for (z = 1; z <= MAXBTN; z++)
                    {
                        if (btn[(int)z].Length > 0)
                        {
                            ErrorDist[(int)z,i] = total[(int)z];
                        }
                    }
                    // For example, 25 recognised points give dImage 4.0, so 5 points of a class
                    // count as 20 percent.
                    dImage[i] = 100.0 / Convert.ToDouble(pRecognised);
                    keycount++;
                }
                else
                {
                    for (z = 1; z <= MAXBTN; z++)
                    {
                        if (btn[(int)z].Length > 0)
                        {
                            ErrorDist[(int)z, i] = -100000;
                        }
                    }
                }

                i++;
                // Progress is i × MaxZ / key_count, capped at MaxZ. With key_count 40 and MaxZ
                // 100, after image 10 (i is now 11) the bar shows 27.
                k = (double)(i * MaxZ);
                k /= (double)key_count;
                c = (int)k;
                if (c > MaxZ)
                {
                    c = MaxZ;
                }
                pbOut.Value = c;
                pbOut.Refresh();
             } // end of BIG FOR LOOP
             // If no image qualified, keycount is raised to 1 to avoid dividing by zero, and every
             // average then comes out 0.
             if (keycount == 0)
             {
                 keycount = 1;
             }
             for (z = 1; z <= MAXBTN; z++)
             {
                 if (btn[(int)z].Length > 0)
                 {
                     // Each image's count becomes a percentage of that image's own recognised
                     // points. For example, 5 of 25 points gives 20% and 5 of 10 gives 50%.
                     k = 0.0;
                     for (i = 1; i <= key_count; i++)
                     {
                         if (ErrorDist[(int)z,i] >= 0)
                         {
                             k += ErrorDist[(int)z,i] * dImage[i];
                         }
                     }
                     double kcount = Convert.ToDouble(keycount);
                     // The average is the sum of those percentages divided by the number of images
                     // that had recognised points.
                     Average[(int)z] = k / kcount;
                 }
             }  // end of calculate average
             // The deviation divides by keycount - 1, or by 1 when only one image qualified. With
             // percentages 20 and 50, the average is 35, the squared differences sum to 450, and
             // dividing by 1 gives a Stdv of about 21.2.
             for (z = 1; z <= MAXBTN; z++)
             {
                 int N_1 = 0;
                 if (btn[(int)z] != null)
                 {
                     if (btn[(int)z].Length > 0)
                     {
                         diff = 0.0;
                         for (i = 1; i <= key_count; i++)
                         {
                             if (ErrorDist[(int)z,i] >= 0)
                             {
                                 k = Convert.ToDouble(ErrorDist[(int)z,i]);
                                 k *= dImage[i];
                                 k = Average[(int)z] - k;
                                 diff = diff + k * k;
                             }
                         }
                     }
                     if (keycount == 1)
                     {
                         N_1 = 1;
                     }
                     else
                     {
                         N_1 = keycount - 1;
                     }
                     diff = diff / N_1;
                     Stdv[(int)z] = Math.Sqrt(diff);
                 }
             }  // end of stdv calc
             pbOut.Visible = false;
             lblPrg.Visible = false;
             lblPrg.Refresh();
            //==================
            Form CHECKFORM = new frmCheckError();
            // frmCheckError opens modally only after Average and Stdv have been filled for this
            // run.
            CHECKFORM.ShowDialog();
        } // END of menu item
        //--------------------------------------------
        private void mnuStats_Click(object sender, System.EventArgs e)
        {
            string filenameU, filenameR;
            string errMsg;
            string S1;
            string str1, str2;
            string M;
            System.IO.StreamWriter sw, totalw;
            int elapsedMSEC;
            int i;
            int totCount = 0;
            const int MAXBTN = 30;
            int col, row, j;
            double k;
            // total holds the class counts for the current image only and is reset for each image.
            int[] total = new int[MAXBTN+1];
            Errorcount = 0;

            if (STATE == state.NO_WORK)
            {
                MessageBox.Show("You must first select an Excel SamplePoint Database.");
                return;
            }
            elapsedMSEC = Environment.TickCount;
            k = 0.0;

            // The header has five fixed columns, then a count column and a percentage column for
            // each defined class. The class at index 30 is written without a trailing separator.
            M = "Key, Image, Comment, GridSize, Actual, ";
            for (row = 1; row <= MAXBTN; row++)
            {
                if (btn[row] != null)
                {
                    if (btn[row].Length > 0 && row < MAXBTN)
                    {
                        M = M + btn[row] + ", %" + btn[row] + ", ";
                    }
                    if (btn[row].Length > 0 && row == MAXBTN)
                    {
                        M = M + btn[row] + ", %" + btn[row];
                    }
                }
            }
            //====================
            filenameU = ExcelName.Substring(0, ExcelName.Length - 4) + "_Summary.csv";

            // Both output files sit beside the database file, whose last four characters are
            // replaced. For example, "plots.dat" gives "plots_Summary.csv" and "plots_RGB.rgb".
            filenameR = ExcelName.Substring(0, ExcelName.Length - 4) + "_RGB.rgb";

            try
            {
                sw = new System.IO.StreamWriter(filenameU);
            }
            catch (Exception exU)
            {
                errMsg = exU.ToString();
                MessageBox.Show("FAILED to open Summary OUTPUT file.\n\n" + errMsg);
                return;
            }
            try
            {
                totalw = new System.IO.StreamWriter(filenameR);
            }
            catch (Exception exR)
            {
                // If the RGB file cannot be opened, the summary writer that is already open is
                // closed before returning.
                sw.Close();
                errMsg = exR.ToString();
                MessageBox.Show("FAILED to open RGB file.\n\n" + errMsg);
                return;
            }
            // Each file gets its own header line: the summary columns first, then the four-column
            // header of the RGB file.
            sw.WriteLine(M);
            M = "Class, Rvalue, Gvalue, Bvalue";
            totalw.WriteLine(M);
            //==============
            pbOut.Visible = true;
            lblPrg.Visible = true;
            lblPrg.Refresh();
            //  Start of BIG FOR LOOP
            i = 1;
            db.Close();
            db.Open();
            while (i <= key_count)
            {
                S1 = getCell(i, 0);
                // A record that cannot be read becomes a row "i, ZERO GRIDSIZE!" and the scan
                // moves on to the next key.
                if (S1 == null || S1  == "" || S1 == "NA")
                {
                    M = i.ToString() + ", ZERO GRIDSIZE!";
                }  // end of if (col_3 = null, etc
                else
                {
                    // This splits "a.jpg, dry, 25" into str1 "a.jpg", str2 " dry" and a grid size
                    // of 25.
                    str1 = S1.Substring(0, S1.IndexOf(","));
                    S1 = S1.Substring(S1.IndexOf(",") + 1);
                    str2 = S1.Substring(0, S1.IndexOf(",")) ;
                    S1 = S1.Substring(S1.LastIndexOf(",") + 1);
                    
                    gridsize = int.Parse(S1);
                    DB = new string[gridsize + 1];
                    // col counts the points whose label matches a defined class. It is the divisor
                    // for every percentage in this image's row.
                    col = 0;
                    for (row = 0; row <= MAXBTN; row++)
                    {
                        total[row] = 0;
                    }
                    for (row = 1; row <= gridsize; row++)
                    {
                        DB[row] = null;
                    }
                    for (j = 1; j <= gridsize; j++)
                    {
                        if (j == 1)
                        {
                            // As in the margin-of-error scan, all Point columns of the image are
                            // loaded into DB when j is 1.
                            getCell(i, j);
                        }

                        S1 = DB[j];
                        if (S1 != null)
                        {
                            S1 = S1.Substring(0, S1.IndexOf(","));
                        }

                        // Unlike the margin-of-error scan, the first point with no stored value
                        // ends this image's scan, so later points are not read.
                        if (S1 == null)
                        {
                            break;          
                        }
                            // Every read cell, its label with its R, G, B, goes to the RGB file,
                            // including labels that do not match a button. col, however, counts
                            // only labels that match.
                            totalw.WriteLine(DB[j]);
                            // totCount counts every cell written to the RGB file, and it feeds the
                            // per-cell time in the final message.
                            totCount++;
                            col++;
                            if (btn[1] != null && btn[1].Equals(S1))
                            {
                                total[1]++;
                            }
                            else if (btn[2] != null && btn[2].Equals(S1))
                            {
                                total[2]++;
                            }
                            else if (btn[3] != null && btn[3].Equals(S1))
                            {
                                total[3]++;
                            }
                            else if (btn[4] != null && btn[4].Equals(S1))
                            {
                                total[4]++;
                            }
                            else if (btn[5] != null && btn[5].Equals(S1))
                            {
                                total[5]++;
                            }
                            else if (btn[6] != null && btn[6].Equals(S1))
                            {
                                total[6]++;
                            }
                            else if (btn[7] != null && btn[7].Equals(S1))
                            {
                                total[7]++;
                            }
                            else if (btn[8] != null && btn[8].Equals(S1))
                            {
                                total[8]++;
                            }
                            else if (btn[9] != null && btn[9].Equals(S1))
                            {
                                total[9]++;
                            }
                            else if (btn[10] != null && btn[10].Equals(S1))
                            {
                                total[10]++;
                            }
                            else if (btn[11] != null && btn[11].Equals(S1))
                            {
                                total[11]++;
                            }
                            else if (btn[12] != null && btn[12].Equals(S1))
                            {
                                total[12]++;
                            }
                            else if (btn[13] != null && btn[13].Equals(S1))
                            {
                                total[13]++;
                            }
                            else if (btn[14] != null && btn[14].Equals(S1))
                            {
                                total[14]++;
                            }
                            else if (btn[15] != null && btn[15].Equals(S1))
                            {
                                total[15]++;
                            }
                            else if (btn[16] != null && btn[16].Equals(S1))
                            {
                                total[16]++;
                            }
                            else if (btn[17] != null && btn[17].Equals(S1))
                            {
                                total[17]++;
                            }
                            else if (btn[18] != null && btn[18].Equals(S1))
                            {
                                total[18]++;
                            }
                            else if (btn[19] != null && btn[19].Equals(S1))
                            {
                                total[19]++;
                            }
                            else if (btn[20] != null && btn[20].Equals(S1))
                            {
                                total[20]++;
                            }
                            else if (btn[21] != null && btn[21].Equals(S1))
                            {
                                total[21]++;
                            }
                            else if (btn[22] != null && btn[22].Equals(S1))
                            {
                                total[22]++;
                            }
                            else if (btn[23] != null && btn[23].Equals(S1))
                            {
                                total[23]++;
                            }
                            else if (btn[24] != null && btn[24].Equals(S1))
                            {
                                total[24]++;
                            }
                            else if (btn[25] != null && btn[25].Equals(S1))
                            {
                                total[25]++;
                            }
                            else if (btn[26] != null && btn[26].Equals(S1))
                            {
                                total[26]++;
                            }
                            else if (btn[27] != null && btn[27].Equals(S1))
                            {
                                total[27]++;
                            }
                            else if (btn[28] != null && btn[28].Equals(S1))
                            {
                                total[28]++;
                            }
                            else if (btn[29] != null && btn[29].Equals(S1))
                            {
                                total[29]++;
                            }
                            else if (btn[30] != null && btn[30].Equals(S1))
                            {
                                total[30]++;
                            }
                            else
                            {
                                col--;
                            }
                            
                    }  // FOR j<=gridsize
                    // A row holds the key, image, comment, grid size and matched count col,
                    // followed by a count and percentage for each class.
                    M = i.ToString() + ", " + str1 + ", " + str2 + ", " + gridsize.ToString() + ", ";


                    M = M + col.ToString() + ", ";



                    for (row = 1; row <= MAXBTN; row++)
                    {
                        if (btn[row] != null)
                        {
                            if (btn[row].Length > 0 && row < MAXBTN )
                            {
                                // Nform computes each percentage against col. An image with no
                                // matching labels gives "ERROR" for every class and raises
                                // Errorcount each time.
                                M = M + total[row].ToString() + ", " + Nform(total[row], col) + ", ";
                            }
                            if (btn[row].Length > 0 && row == MAXBTN)
                            {
                                M = M + total[row].ToString() + ", " + Nform(total[row], col);
                            }
                        }
                    }
                }  // END of else (...col_3 )


                sw.WriteLine(M);
                i++;
                k = (double)(i * MaxZ);
                k /= (double)key_count;
                j = (int)k;
                if (j > MaxZ)
                {
                    j = MaxZ;
                }
                pbOut.Value = j;
                pbOut.Refresh();
                GC.Collect();
            }  // END of WHILE 
            // Both writers are closed after the loop, which flushes their buffered rows to disk.
            totalw.Close(); 
            sw.Close();
            //===========
            db.Close();
            // End of BIG FOR LOOP

            elapsedMSEC = Environment.TickCount - elapsedMSEC;
            // TickCount milliseconds are turned into seconds. The per-cell time is total
            // milliseconds / totCount; when totCount is 0, this double division gives infinity or
            // NaN rather than throwing.
            double ds = (double)(elapsedMSEC) / 1000.0;
            errMsg = "Statistics files were sucessfully created,\nin " + ds.ToString() + " Seconds";
            errMsg = errMsg + "\nA total of " + totCount.ToString() + " cells were processed.\n";
            double EntireMsec = (ds * 1000.0) / (double)(totCount);

            String MsecPerCell = String.Format("{0:f2}",EntireMsec);
            errMsg = errMsg + "This is " + MsecPerCell + " msec per cell.\n\n";
            // More than five "ERROR" percentages in the run add a note to the final message.
            if ( Errorcount > 5)
            {
                errMsg = errMsg + "NOTE: There are many zero totals in the results.  This may\n";
                errMsg = errMsg + "be due to part of the data was created with a different button definition file!";
            }
            pbOut.Visible = false;
            lblPrg.Visible = false;
            lblPrg.Refresh();
            MessageBox.Show(errMsg);
        }
        //-------------------------------------------
        private string Nform(int Count, int Total)
        {
            string Mstring;
            double m;

            // A total of 0 returns "ERROR" and increments the shared Errorcount that mnuStats
            // checks at the end.
            if (Total == 0)
            {
                Mstring = "ERROR";
                Errorcount++;
                return Mstring;
            }

            double a = (double)Count;
            double d = (double)Total;
            // For example, 5 of 25 gives 20, written as "20.0", and 1 of 3 gives "33.3".
            m = (a * 100.0) / d;


            Mstring = String.Format("{0:f1}", m);

                
            return Mstring;
        }
        //------------------------------------
        private string getCell(int key, int point)
        {

            // Point 0 asks for the image name, comment and grid size; any other point is passed to
            // getRGB.
            if (point == 0)
            {
                return getNameGrid(key);
            }
            return getRGB(key, point);
        }
        //------------------------------------
        private string getRGB(int key, int point)
        {
            string sqlStr, str;

            // The whole record for key is fetched on each call.
            try
            {
                if (KEY_is_STR == false)
                {
                    sqlStr = "SELECT * FROM DATA WHERE KEY =" + key;
                }
                else
                {
                    sqlStr = "SELECT * FROM DATA WHERE KEY =" + "'" + key.ToString() + "'";
                }
                dtr = db.GetRec(sqlStr);
            }
            catch (Exception)
            {
                // If the query fails, the reader left from an earlier call is closed and null is
                // returned.
                dtr.Close();
                return null;
            }
            dtr.Read();
            // Point 1 fills DB slots 1 to gridsize from columns Point1, Point2 and so on. gridsize
            // and DB must already be set for this image. A column that is missing or not text
            // leaves its slot as the caller cleared it, which is null.
            if (point == 1)
            {
                for (int k = 1; k <= gridsize; k++)
                {
                    try
                    {
                        str = dtr.GetString(dtr.GetOrdinal("Point" + k.ToString()));
                        DB[k] = str;
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }  // for k<gridsize
                dtr.Close();
                return DB[1];
            } // if ==1
            else
            {
                // A point above 1 returns the DB entry cached by the last point-1 load. The record
                // just read is not used.
                if (point > 1)
                {
                    dtr.Close();
                    return DB[point];
                }
            }
            return DB[point];
        }
        //--------------------------------------------
        private string getNameGrid(int key)
        {
            string itemName;
            string str;
            string comment;
            int siz;
            string sqlStr;
            try
            {
                if (KEY_is_STR == false)
                {
                    sqlStr = "SELECT * FROM DATA WHERE KEY =" + key;
                }
                else
                {
                    sqlStr = "SELECT * FROM DATA WHERE KEY =" + "'" + key.ToString() + "'";
                }            
                dtr = db.GetRec(sqlStr);
            }
            catch (Exception)
            {
                dtr.Close();
                return ("NA");
            }
            dtr.Read();
            try
            {
                // IMAGE is required. If it cannot be read the result is "NA", which callers treat
                // like a missing record.
                itemName = dtr.GetString(dtr.GetOrdinal("IMAGE"));
            }
            catch (Exception)
            {
                dtr.Close();
                return ("NA");
            }
            try
            {
                // A missing or unreadable COMMENT becomes a single space, so the result still has
                // three comma-separated fields.
                comment = dtr.GetString(dtr.GetOrdinal("COMMENT"));
            }
            catch (Exception)
            {
                comment = " ";
            }
            try
            {
                // GridSize is read first as a number, truncated so that 25.9 becomes 25. If that
                // fails it is read as text and parsed. If both fail, the result is "NA".
                siz = (int)dtr.GetDouble(dtr.GetOrdinal("GridSize"));
            }
            catch (Exception)
            {
                try
                {
                    str = dtr.GetString(dtr.GetOrdinal("GridSize"));
                    siz = int.Parse(dtr.GetString(dtr.GetOrdinal("GridSize")));
                }
                catch (Exception)
                {
                    dtr.Close();
                    return ("NA");
                }
            }
            dtr.Close();
            // For example, "a.jpg, dry, 25". Callers take the first two comma fields and the text
            // after the last comma.
            return (itemName + ", " + comment + ", " + siz);
        }
        //-------------------------------------------------
        private void txtPT_GotFocus(object sender, System.EventArgs e)
        {
            // While txtPT has focus, BEGIN is held false and BEGIN2 records that it was true, so
            // SavePoint refuses to save in the meantime.
            if (BEGIN == true)
            {
                BEGIN = false;
                BEGIN2 = true;
                return;
            }
            // If BEGIN was already false, BEGIN2 is cleared so that leaving the box does not
            // switch BEGIN on.
            BEGIN2 = false;
        }
        private void txtPT_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the box restores BEGIN only when the matching focus event was the one that
            // cleared it.
            if (BEGIN2 == true)
            {
                BEGIN = true;
                BEGIN2 = false;
            }
        }
        //----------------------------------------------
        private void txtZoom_GotFocus(object sender, System.EventArgs e)
        {
            // Uses the same hold-and-restore of BEGIN as txtPT while the zoom box has focus.
            if (BEGIN == true)
            {
                BEGIN = false;
                BEGIN2 = true;
                return;
            }
            BEGIN2 = false;
        }

        private void txtZoom_LostFocus(object sender, System.EventArgs e)
        {
            // BEGIN comes back only if entering txtZoom was what cleared it.
            if (BEGIN2 == true)
            {
                BEGIN = true;
                BEGIN2 = false;
            }
        }
        //-------------------------------------------------
        private void btnRestart_Click(object sender, System.EventArgs e)
        {
            int rePoint;

            // The button does nothing until a database has been selected.
            if (STATE == state.NO_WORK)
            {
                return;
            }
            try
            {
                // Text that is not a whole number shows a message and leaves P unchanged.
                rePoint = int.Parse(txtPT.Text);

            }
            catch
            {
                MessageBox.Show("Bad input for the ReStart Point.");
                return;
            }
            // The restart point must be 3 or more.
            if (rePoint <= 2)
            {
                MessageBox.Show("Need a number higher than 2, for the ReStart Point.");
                return;
            }
                // The cross at the old point is recoloured inactive before P moves.
                ColorCross(P, INACTIVECOLOR);
                // P counts from 0, and SavePoint writes column P + 1. Typing 10 sets P to 8, and
                // then moveOne runs.
                P = rePoint - 2;
                // When BEGIN is false, crosses are stamped onto the image before sampling resumes.
                if (BEGIN == false)
                {
                     StampRing();

                }
                BEGIN = true;
                // GridSize is written after BEGIN is set, and moveOne is the last step.
                SaveGrid();
                moveOne();
        } //  end btnRestart
    }
}
