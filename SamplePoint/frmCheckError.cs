/*
 * Shows a read-only table of statistics for up to thirty categories whose names, standard
 * deviations and averages are copied once from static arrays on Form1 when the form is built. The
 * constructor takes that snapshot and the count of classified items, then calls getit, which fills
 * one column of boxes per category. Each column shows the rounded average, a margin of error and a
 * derived count. The count is written to a box that stays hidden. The two radio buttons and the
 * recalculate button all rerun getit over the same snapshot, so only the confidence choice changes
 * the output. The exit button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace SamplePoint
{
    /// <summary>
    /// The designer lays slots 1–15 out as columns in an upper block and slots 16–30 in a lower
    /// block, 72 pixels apart starting at x = 163. For example, slot 3 sits at x = 307. The upper
    /// block uses rows y ≈ 112, 162, 207 and 246 for the L, A, S and N boxes. The lower block uses
    /// y ≈ 304, 347, 390 and 430.
    /// </summary>
    public class frmCheckError : System.Windows.Forms.Form
    {
        /// <summary>
        /// These three arrays are parallel and have 31 entries, of which only indices 1 to 30 are
        /// used. Index k feeds the boxes whose names end in k, so btn[3] is shown in L3. Index 0 is
        /// never read or written.
        /// </summary>
        private string[] btn = new string[31];
        private double[] sdev = new double[31];
        private double[] ave = new double[31];

        /// <summary>
        /// Scratch value reused by every slot in getit; it only holds meaning between the steps of
        /// one slot and is overwritten by the next.
        /// </summary>
        private double tmp;
        /// <summary>
        /// Copied from Form1.keycount in the constructor and then converted into n and sq; it is
        /// not read again afterwards.
        /// </summary>
        private int keycount;
        private double n;
        /// <summary>
        /// Holds 1/√n so every margin is a multiplication rather than a fresh square root; it is
        /// fixed for the lifetime of the form.
        /// </summary>
        private double sq;

        /// <summary>
        /// m and E are overwritten at the top of every getit call before any slot uses them, so
        /// these initial values are never used in a calculation.
        /// </summary>
        private double m = 0.0;

        private double E = 5;

        /// <summary>
        /// Starts checked, so the first getit call uses the 95% constants. In InitializeComponent,
        /// Checked is set before the CheckedChanged handler is attached, so no event fires while
        /// the other controls are still null.
        /// </summary>
        private System.Windows.Forms.RadioButton R5;
        private System.Windows.Forms.RadioButton radioButton2;
        /// <summary>
        /// L1–L30 receive the category names from btn. All of them start hidden and are shown only
        /// for non-empty entries.
        /// </summary>
        private System.Windows.Forms.RichTextBox L1;
        private System.Windows.Forms.RichTextBox L2;
        private System.Windows.Forms.RichTextBox L3;
        private System.Windows.Forms.RichTextBox L4;
        private System.Windows.Forms.RichTextBox L5;
        private System.Windows.Forms.RichTextBox L6;
        private System.Windows.Forms.RichTextBox L7;
        private System.Windows.Forms.RichTextBox L8;
        private System.Windows.Forms.RichTextBox L9;
        private System.Windows.Forms.RichTextBox L10;
        private System.Windows.Forms.RichTextBox L11;
        private System.Windows.Forms.RichTextBox L12;
        private System.Windows.Forms.RichTextBox L13;
        private System.Windows.Forms.RichTextBox L14;
        private System.Windows.Forms.RichTextBox L15;
        private System.Windows.Forms.RichTextBox L16;
        private System.Windows.Forms.RichTextBox L17;
        private System.Windows.Forms.RichTextBox L18;
        private System.Windows.Forms.RichTextBox L19;
        private System.Windows.Forms.RichTextBox L20;
        private System.Windows.Forms.RichTextBox L21;
        private System.Windows.Forms.RichTextBox L22;
        private System.Windows.Forms.RichTextBox L23;
        private System.Windows.Forms.RichTextBox L24;
        private System.Windows.Forms.RichTextBox L25;
        private System.Windows.Forms.RichTextBox L26;
        private System.Windows.Forms.RichTextBox L27;
        private System.Windows.Forms.RichTextBox L28;
        private System.Windows.Forms.RichTextBox L29;
        private System.Windows.Forms.RichTextBox L30;
        /// <summary>
        /// S1–S30 show the margin of error with a "%" suffix. They start hidden and are made
        /// visible per slot in getit.
        /// </summary>
        private System.Windows.Forms.RichTextBox S15;
        private System.Windows.Forms.RichTextBox S14;
        private System.Windows.Forms.RichTextBox S13;
        private System.Windows.Forms.RichTextBox S12;
        private System.Windows.Forms.RichTextBox S11;
        private System.Windows.Forms.RichTextBox S10;
        private System.Windows.Forms.RichTextBox S9;
        private System.Windows.Forms.RichTextBox S8;
        private System.Windows.Forms.RichTextBox S7;
        private System.Windows.Forms.RichTextBox S6;
        private System.Windows.Forms.RichTextBox S5;
        private System.Windows.Forms.RichTextBox S4;
        private System.Windows.Forms.RichTextBox S3;
        private System.Windows.Forms.RichTextBox S2;
        private System.Windows.Forms.RichTextBox S1;
        /// <summary>
        /// N1–N30 receive the rounded-up count from getit. They start hidden, and getit sets
        /// Visible to false again, so their text is filled but never shown by this form.
        /// </summary>
        private System.Windows.Forms.RichTextBox N15;
        private System.Windows.Forms.RichTextBox N14;
        private System.Windows.Forms.RichTextBox N13;
        private System.Windows.Forms.RichTextBox N12;
        private System.Windows.Forms.RichTextBox N11;
        private System.Windows.Forms.RichTextBox N10;
        private System.Windows.Forms.RichTextBox N9;
        private System.Windows.Forms.RichTextBox N8;
        private System.Windows.Forms.RichTextBox N7;
        private System.Windows.Forms.RichTextBox N6;
        private System.Windows.Forms.RichTextBox N5;
        private System.Windows.Forms.RichTextBox N4;
        private System.Windows.Forms.RichTextBox N3;
        private System.Windows.Forms.RichTextBox N2;
        private System.Windows.Forms.RichTextBox N1;
        private System.Windows.Forms.RichTextBox S30;
        private System.Windows.Forms.RichTextBox S29;
        private System.Windows.Forms.RichTextBox S28;
        private System.Windows.Forms.RichTextBox S27;
        private System.Windows.Forms.RichTextBox S26;
        private System.Windows.Forms.RichTextBox S25;
        private System.Windows.Forms.RichTextBox S24;
        private System.Windows.Forms.RichTextBox S23;
        private System.Windows.Forms.RichTextBox S22;
        private System.Windows.Forms.RichTextBox S21;
        private System.Windows.Forms.RichTextBox S20;
        private System.Windows.Forms.RichTextBox S19;
        private System.Windows.Forms.RichTextBox S18;
        private System.Windows.Forms.RichTextBox S17;
        private System.Windows.Forms.RichTextBox S16;
        private System.Windows.Forms.RichTextBox N30;
        private System.Windows.Forms.RichTextBox N29;
        private System.Windows.Forms.RichTextBox N28;
        private System.Windows.Forms.RichTextBox N27;
        private System.Windows.Forms.RichTextBox N26;
        private System.Windows.Forms.RichTextBox N25;
        private System.Windows.Forms.RichTextBox N24;
        private System.Windows.Forms.RichTextBox N23;
        private System.Windows.Forms.RichTextBox N22;
        private System.Windows.Forms.RichTextBox N21;
        private System.Windows.Forms.RichTextBox N20;
        private System.Windows.Forms.RichTextBox N19;
        private System.Windows.Forms.RichTextBox N18;
        private System.Windows.Forms.RichTextBox N17;
        private System.Windows.Forms.RichTextBox N16;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// T1, T2 and AL2 are the row headers for the lower block. They start hidden and are turned
        /// on only when a slot from 16 to 30 is filled. T3 is never shown.
        /// </summary>
        private System.Windows.Forms.Label T2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label T3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label T1;
        /// <summary>
        /// Runs getit again when clicked. The designer sets it to Visible = false.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// A1–A30 show each category's average rounded to two decimals. Like the other slot boxes,
        /// they start hidden.
        /// </summary>
        private System.Windows.Forms.RichTextBox A15;
        private System.Windows.Forms.RichTextBox A14;
        private System.Windows.Forms.RichTextBox A13;
        private System.Windows.Forms.RichTextBox A12;
        private System.Windows.Forms.RichTextBox A11;
        private System.Windows.Forms.RichTextBox A10;
        private System.Windows.Forms.RichTextBox A9;
        private System.Windows.Forms.RichTextBox A8;
        private System.Windows.Forms.RichTextBox A7;
        private System.Windows.Forms.RichTextBox A6;
        private System.Windows.Forms.RichTextBox A5;
        private System.Windows.Forms.RichTextBox A4;
        private System.Windows.Forms.RichTextBox A3;
        private System.Windows.Forms.RichTextBox A2;
        private System.Windows.Forms.RichTextBox A1;
        private System.Windows.Forms.Label AL2;
        private System.Windows.Forms.RichTextBox A30;
        private System.Windows.Forms.RichTextBox A29;
        private System.Windows.Forms.RichTextBox A28;
        private System.Windows.Forms.RichTextBox A27;
        private System.Windows.Forms.RichTextBox A26;
        private System.Windows.Forms.RichTextBox A25;
        private System.Windows.Forms.RichTextBox A24;
        private System.Windows.Forms.RichTextBox A23;
        private System.Windows.Forms.RichTextBox A22;
        private System.Windows.Forms.RichTextBox A21;
        private System.Windows.Forms.RichTextBox A20;
        private System.Windows.Forms.RichTextBox A19;
        private System.Windows.Forms.RichTextBox A18;
        private System.Windows.Forms.RichTextBox A17;
        private System.Windows.Forms.RichTextBox A16;
        private System.Windows.Forms.Label AL1;
        /// <summary>
        /// Holds the summary sentence built in the constructor, which quotes the item count n.
        /// </summary>
        private System.Windows.Forms.RichTextBox TB1;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Order matters here. InitializeComponent must run first because getit writes to the
        /// controls. The static data must be copied next because getit reads btn, sdev, ave and sq.
        /// getit runs last to fill the table before the form is shown.
        /// </summary>
        public frmCheckError()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Form1 must already hold its data when this form is created. Later changes on Form1
            // are not reflected here unless a new instance is built.
            keycount = Form1.keycount;

            n = System.Convert.ToDouble(keycount);
            // For example, keycount = 25 gives n = 25 and sq = 0.2. When keycount is 0, Math.Sqrt
            // returns 0 and 1/0.0 is positive infinity rather than an exception. Every visible
            // margin then becomes infinity, or NaN where the deviation is 0.
            sq = 1 / System.Math.Sqrt(n);

            // The loop copies slots 1 to 30 element by element, so this form works on its own
            // snapshot. It only needs Form1's arrays to have at least 31 entries.
            for (int k = 1; k <= 30; k++)
            {
                btn[k] = Form1.btn[k];
                sdev[k] = Form1.Stdv[k];
                ave[k] = Form1.Average[k];
            }

            // n is a double, so a whole count such as 25 prints as "25" with no decimal part.
            TB1.Text = "Based on your classification of " + n.ToString() + " images, the following are your current margin of error (\xB1X%):";

            // Fills the table once with the default 95% selection. Later calls come only from the
            // button and radio handlers.
            getit();
        }


        /// <summary>
        /// Recomputes and redraws every filled slot from the snapshot and the current radio
        /// selection. Slots whose label is null or empty are skipped, not cleared. This is harmless
        /// because btn never changes after construction, so repeated calls always touch the same
        /// slots and overwrite their text.
        /// </summary>
        public void getit()
        {

            // Records whether any slot from 16 to 30 was filled, so the lower block's headers are
            // shown only when that block has data.
            bool t2 = false;
            int k;
            // Averages and margins are both rounded to two decimals. Math.Round's default midpoint
            // rule rounds exact halves to the even digit.
            int RoundingDegree = 2;
            int MERounding = 2;

            // Only R5 is inspected. When R5 is unchecked, the code treats the 90% button as
            // selected because the two buttons are mutually exclusive on the form. 95% uses m =
            // 1.96 with E = 5, and 90% uses m = 1.645 with E = 10.
            if (R5.Checked == true)
            {
                E = 5.0;
                m = 1.96;
            }
            else
            {
                m = 1.645;
                E = 10.0;
            }

            // Slot 1 shows the pattern every slot repeats. The nested checks keep a null entry
            // from reaching .Length. A non-empty name makes the label and margin visible, fills
            // the average, margin and count, and leaves the count box hidden.
            k = 1;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {

                    L1.Visible = true;
                    S1.Visible = true;
                    // The count box is forced hidden even though its text is written below, so the
                    // value is computed but not displayed.
                    N1.Visible = false;

                    L1.Text = btn[k];

                    // For example, an average of 3.14159 is shown as 3.14.
                    tmp = System.Math.Round(ave[k], MERounding);
                    A1.Text = tmp.ToString();
                    A1.Visible = true;

                    // The margin is m × deviation / √n. With sdev = 10, n = 25 and 95% selected,
                    // this gives 1.96 × 10 × 0.2 = 3.92, shown as "3.92%". At 90%, it is 1.645 ×
                    // 10 × 0.2 = 3.29.
                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    // The number is shown as computed, with "%" appended. No scaling by 100
                    // happens here.
                    S1.Text = tmp.ToString() + "%";

                    // This step always uses 1.96, whatever is selected; only E follows the radio
                    // buttons. With sdev = 10 at 95%, (19.6 / 5)² = 15.3664. At 90%, (19.6 / 10)²
                    // = 3.8416.
                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    // Ceiling rounds any fraction up, so 15.3664 becomes 16 and 3.8416 becomes 4.
                    tmp = System.Math.Ceiling(tmp);
                    N1.Text = tmp.ToString();
                }
            // Slot 2 follows slot 1's steps with k = 2, writing to L2, A2, S2 and N2.
            k = 2;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {

                    L2.Visible = true;
                    S2.Visible = true;
                    N2.Visible = false;

                    // This slot reads the average before setting the label, which leaves the
                    // result the same.
                    tmp = System.Math.Round(ave[k], MERounding);
                    A2.Text = tmp.ToString();
                    A2.Visible = true;

                    L2.Text = btn[k];

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S2.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N2.Text = tmp.ToString();
                }
            // Slot 3 uses the same steps and its own boxes.
            k = 3;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {

                    L3.Visible = true;
                    S3.Visible = true;
                    N3.Visible = false;

                    L3.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A3.Text = tmp.ToString();
                    A3.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S3.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N3.Text = tmp.ToString();
                }
            // Slot 4: same steps, writing to the L4, A4, S4 and N4 boxes.
            k = 4;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {

                    L4.Visible = true;
                    S4.Visible = true;
                    N4.Visible = false;

                    L4.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A4.Text = tmp.ToString();
                    A4.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S4.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N4.Text = tmp.ToString();
                }
            // Slot 5: same steps, with k = 5 selecting the data.
            k = 5;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {

                    L5.Visible = true;
                    S5.Visible = true;
                    N5.Visible = false;

                    L5.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A5.Text = tmp.ToString();
                    A5.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S5.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N5.Text = tmp.ToString();
                }
            // Slot 6: same steps for the sixth column of the upper block.
            k = 6;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {

                    L6.Visible = true;
                    S6.Visible = true;
                    N6.Visible = false;

                    L6.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A6.Text = tmp.ToString();
                    A6.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S6.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N6.Text = tmp.ToString();
                }
            // Slot 7: same steps, filling the seventh column of the upper block.
            k = 7;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    L7.Visible = true;
                    S7.Visible = true;
                    N7.Visible = false;

                    L7.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A7.Text = tmp.ToString();
                    A7.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S7.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N7.Text = tmp.ToString();
                }
            // Slot 8: same steps, with k = 8 selecting the array entries.
            k = 8;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    L8.Visible = true;
                    S8.Visible = true;
                    N8.Visible = false;

                    L8.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A8.Text = tmp.ToString();
                    A8.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S8.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N8.Text = tmp.ToString();
                }
            // Slot 9: same steps, writing to the ninth column's boxes.
            k = 9;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    L9.Visible = true;
                    S9.Visible = true;
                    N9.Visible = false;

                    L9.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A9.Text = tmp.ToString();
                    A9.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S9.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N9.Text = tmp.ToString();
                }
            // Slot 10: same steps, with k = 10.
            k = 10;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    L10.Visible = true;
                    S10.Visible = true;
                    N10.Visible = false;

                    L10.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A10.Text = tmp.ToString();
                    A10.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S10.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N10.Text = tmp.ToString();
                }
            // Slot 11: same steps for the eleventh column.
            k = 11;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    L11.Visible = true;
                    S11.Visible = true;
                    N11.Visible = false;

                    L11.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A11.Text = tmp.ToString();
                    A11.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S11.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N11.Text = tmp.ToString();
                }
            // Slot 12: same steps, writing to L12, A12, S12 and N12.
            k = 12;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    L12.Visible = true;
                    S12.Visible = true;
                    N12.Visible = false;

                    L12.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A12.Text = tmp.ToString();
                    A12.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S12.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N12.Text = tmp.ToString();
                }
            // Slot 13: same steps, with k = 13.
            k = 13;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    L13.Visible = true;
                    S13.Visible = true;
                    N13.Visible = false;

                    L13.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A13.Text = tmp.ToString();
                    A13.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S13.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N13.Text = tmp.ToString();
                }
            // Slot 14: same steps. Its boxes sit at x = 1099 in the upper block.
            k = 14;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    L14.Visible = true;
                    S14.Visible = true;
                    N14.Visible = false;

                    L14.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A14.Text = tmp.ToString();
                    A14.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S14.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N14.Text = tmp.ToString();
                }
            // Slot 15 is the last column of the upper block, at x = 1171. It does not touch t2.
            k = 15;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    L15.Visible = true;
                    S15.Visible = true;
                    N15.Visible = false;

                    L15.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A15.Text = tmp.ToString();
                    A15.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S15.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N15.Text = tmp.ToString();
                }
            // Slots 16 to 30 fill the lower block. Each one that is filled also sets t2.
            k = 16;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    // Setting t2 here and in each later slot means one filled lower slot is enough
                    // to reveal the lower headers.
                    t2 = true;

                    L16.Visible = true;
                    S16.Visible = true;
                    N16.Visible = false;

                    L16.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A16.Text = tmp.ToString();
                    A16.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S16.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N16.Text = tmp.ToString();
                }
            // Slot 17: same steps, and it also sets t2 when filled.
            k = 17;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L17.Visible = true;
                    S17.Visible = true;
                    N17.Visible = false;

                    L17.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A17.Text = tmp.ToString();
                    A17.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S17.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N17.Text = tmp.ToString();
                }
            // Slot 18: same steps, setting t2 when filled.
            k = 18;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L18.Visible = true;
                    S18.Visible = true;
                    N18.Visible = false;

                    L18.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A18.Text = tmp.ToString();
                    A18.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S18.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N18.Text = tmp.ToString();
                }
            // Slot 19: same steps, setting t2 when filled.
            k = 19;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L19.Visible = true;
                    S19.Visible = true;
                    N19.Visible = false;

                    L19.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A19.Text = tmp.ToString();
                    A19.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S19.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N19.Text = tmp.ToString();
                }
            // Slot 20: same steps, setting t2 when filled.
            k = 20;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L20.Visible = true;
                    S20.Visible = true;
                    N20.Visible = false;

                    L20.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A20.Text = tmp.ToString();
                    A20.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S20.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N20.Text = tmp.ToString();
                }



            // Slot 21: same steps, setting t2 when filled.
            k = 21;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L21.Visible = true;
                    S21.Visible = true;
                    N21.Visible = false;

                    L21.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A21.Text = tmp.ToString();
                    A21.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S21.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N21.Text = tmp.ToString();
                }
            // Slot 22: same steps, setting t2 when filled.
            k = 22;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L22.Visible = true;
                    S22.Visible = true;
                    N22.Visible = false;

                    L22.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A22.Text = tmp.ToString();
                    A22.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S22.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N22.Text = tmp.ToString();
                }
            // Slot 23: same steps, setting t2 when filled.
            k = 23;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L23.Visible = true;
                    S23.Visible = true;
                    N23.Visible = false;

                    L23.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A23.Text = tmp.ToString();
                    A23.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S23.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N23.Text = tmp.ToString();
                }
            // Slot 24: same steps, setting t2 when filled.
            k = 24;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L24.Visible = true;
                    S24.Visible = true;
                    N24.Visible = false;

                    L24.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A24.Text = tmp.ToString();
                    A24.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S24.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N24.Text = tmp.ToString();
                }
            // Slot 25: same steps, setting t2 when filled.
            k = 25;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L25.Visible = true;
                    S25.Visible = true;
                    N25.Visible = false;

                    L25.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A25.Text = tmp.ToString();
                    A25.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S25.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N25.Text = tmp.ToString();
                }
            // Slot 26: same steps, setting t2 when filled.
            k = 26;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L26.Visible = true;
                    S26.Visible = true;
                    N26.Visible = false;

                    L26.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A26.Text = tmp.ToString();
                    A26.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S26.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N26.Text = tmp.ToString();
                }
            // Slot 27: same steps, setting t2 when filled.
            k = 27;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L27.Visible = true;
                    S27.Visible = true;
                    N27.Visible = false;

                    L27.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A27.Text = tmp.ToString();
                    A27.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S27.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N27.Text = tmp.ToString();
                }
            // Slot 28: same steps, setting t2 when filled.
            k = 28;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L28.Visible = true;
                    S28.Visible = true;
                    N28.Visible = false;

                    L28.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A28.Text = tmp.ToString();
                    A28.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S28.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N28.Text = tmp.ToString();
                }
            // Slot 29: same steps, setting t2 when filled.
            k = 29;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L29.Visible = true;
                    S29.Visible = true;
                    N29.Visible = false;

                    L29.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A29.Text = tmp.ToString();
                    A29.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S29.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N29.Text = tmp.ToString();
                }
            // Slot 30 is the last column of the lower block, at x = 1171, and the highest index
            // copied from Form1.
            k = 30;
            if (btn[k] != null)
                if (btn[k].Length > 0)
                {
                    t2 = true;
                    L30.Visible = true;
                    S30.Visible = true;
                    N30.Visible = false;

                    L30.Text = btn[k];

                    tmp = System.Math.Round(ave[k], MERounding);
                    A30.Text = tmp.ToString();
                    A30.Visible = true;

                    tmp = m * sdev[k] * sq;
                    tmp = System.Math.Round(tmp, RoundingDegree);
                    S30.Text = tmp.ToString() + "%";

                    tmp = ((sdev[k] * 1.96) / E) * ((sdev[k] * 1.96) / E);
                    tmp = System.Math.Ceiling(tmp);
                    N30.Text = tmp.ToString();
                }
            // When no lower slot is filled, nothing is changed, so the lower headers keep whatever
            // visibility they had. At construction, that means hidden.
            if (t2 == true)
            {
                // Shows the lower block's name header, margin header and average header. The
                // hidden-count header T3 stays hidden, matching the hidden N boxes.
                T1.Visible = true;
                T2.Visible = true;
                T3.Visible = false;
                AL2.Visible = true;
            }





        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose. base.Dispose then
            // releases the form and the child controls in its Controls collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.R5 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.L1 = new System.Windows.Forms.RichTextBox();
            this.L2 = new System.Windows.Forms.RichTextBox();
            this.L3 = new System.Windows.Forms.RichTextBox();
            this.L4 = new System.Windows.Forms.RichTextBox();
            this.L5 = new System.Windows.Forms.RichTextBox();
            this.L6 = new System.Windows.Forms.RichTextBox();
            this.L7 = new System.Windows.Forms.RichTextBox();
            this.L8 = new System.Windows.Forms.RichTextBox();
            this.L9 = new System.Windows.Forms.RichTextBox();
            this.L10 = new System.Windows.Forms.RichTextBox();
            this.L11 = new System.Windows.Forms.RichTextBox();
            this.L12 = new System.Windows.Forms.RichTextBox();
            this.L13 = new System.Windows.Forms.RichTextBox();
            this.L14 = new System.Windows.Forms.RichTextBox();
            this.L15 = new System.Windows.Forms.RichTextBox();
            this.L16 = new System.Windows.Forms.RichTextBox();
            this.L17 = new System.Windows.Forms.RichTextBox();
            this.L18 = new System.Windows.Forms.RichTextBox();
            this.L19 = new System.Windows.Forms.RichTextBox();
            this.L20 = new System.Windows.Forms.RichTextBox();
            this.L21 = new System.Windows.Forms.RichTextBox();
            this.L22 = new System.Windows.Forms.RichTextBox();
            this.L23 = new System.Windows.Forms.RichTextBox();
            this.L24 = new System.Windows.Forms.RichTextBox();
            this.L25 = new System.Windows.Forms.RichTextBox();
            this.L26 = new System.Windows.Forms.RichTextBox();
            this.L27 = new System.Windows.Forms.RichTextBox();
            this.L28 = new System.Windows.Forms.RichTextBox();
            this.L29 = new System.Windows.Forms.RichTextBox();
            this.L30 = new System.Windows.Forms.RichTextBox();
            this.S15 = new System.Windows.Forms.RichTextBox();
            this.S14 = new System.Windows.Forms.RichTextBox();
            this.S13 = new System.Windows.Forms.RichTextBox();
            this.S12 = new System.Windows.Forms.RichTextBox();
            this.S11 = new System.Windows.Forms.RichTextBox();
            this.S10 = new System.Windows.Forms.RichTextBox();
            this.S9 = new System.Windows.Forms.RichTextBox();
            this.S8 = new System.Windows.Forms.RichTextBox();
            this.S7 = new System.Windows.Forms.RichTextBox();
            this.S6 = new System.Windows.Forms.RichTextBox();
            this.S5 = new System.Windows.Forms.RichTextBox();
            this.S4 = new System.Windows.Forms.RichTextBox();
            this.S3 = new System.Windows.Forms.RichTextBox();
            this.S2 = new System.Windows.Forms.RichTextBox();
            this.S1 = new System.Windows.Forms.RichTextBox();
            this.N15 = new System.Windows.Forms.RichTextBox();
            this.N14 = new System.Windows.Forms.RichTextBox();
            this.N13 = new System.Windows.Forms.RichTextBox();
            this.N12 = new System.Windows.Forms.RichTextBox();
            this.N11 = new System.Windows.Forms.RichTextBox();
            this.N10 = new System.Windows.Forms.RichTextBox();
            this.N9 = new System.Windows.Forms.RichTextBox();
            this.N8 = new System.Windows.Forms.RichTextBox();
            this.N7 = new System.Windows.Forms.RichTextBox();
            this.N6 = new System.Windows.Forms.RichTextBox();
            this.N5 = new System.Windows.Forms.RichTextBox();
            this.N4 = new System.Windows.Forms.RichTextBox();
            this.N3 = new System.Windows.Forms.RichTextBox();
            this.N2 = new System.Windows.Forms.RichTextBox();
            this.N1 = new System.Windows.Forms.RichTextBox();
            this.S30 = new System.Windows.Forms.RichTextBox();
            this.S29 = new System.Windows.Forms.RichTextBox();
            this.S28 = new System.Windows.Forms.RichTextBox();
            this.S27 = new System.Windows.Forms.RichTextBox();
            this.S26 = new System.Windows.Forms.RichTextBox();
            this.S25 = new System.Windows.Forms.RichTextBox();
            this.S24 = new System.Windows.Forms.RichTextBox();
            this.S23 = new System.Windows.Forms.RichTextBox();
            this.S22 = new System.Windows.Forms.RichTextBox();
            this.S21 = new System.Windows.Forms.RichTextBox();
            this.S20 = new System.Windows.Forms.RichTextBox();
            this.S19 = new System.Windows.Forms.RichTextBox();
            this.S18 = new System.Windows.Forms.RichTextBox();
            this.S17 = new System.Windows.Forms.RichTextBox();
            this.S16 = new System.Windows.Forms.RichTextBox();
            this.N30 = new System.Windows.Forms.RichTextBox();
            this.N29 = new System.Windows.Forms.RichTextBox();
            this.N28 = new System.Windows.Forms.RichTextBox();
            this.N27 = new System.Windows.Forms.RichTextBox();
            this.N26 = new System.Windows.Forms.RichTextBox();
            this.N25 = new System.Windows.Forms.RichTextBox();
            this.N24 = new System.Windows.Forms.RichTextBox();
            this.N23 = new System.Windows.Forms.RichTextBox();
            this.N22 = new System.Windows.Forms.RichTextBox();
            this.N21 = new System.Windows.Forms.RichTextBox();
            this.N20 = new System.Windows.Forms.RichTextBox();
            this.N19 = new System.Windows.Forms.RichTextBox();
            this.N18 = new System.Windows.Forms.RichTextBox();
            this.N17 = new System.Windows.Forms.RichTextBox();
            this.N16 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.T2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.T3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.T1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.A15 = new System.Windows.Forms.RichTextBox();
            this.A14 = new System.Windows.Forms.RichTextBox();
            this.A13 = new System.Windows.Forms.RichTextBox();
            this.A12 = new System.Windows.Forms.RichTextBox();
            this.A11 = new System.Windows.Forms.RichTextBox();
            this.A10 = new System.Windows.Forms.RichTextBox();
            this.A9 = new System.Windows.Forms.RichTextBox();
            this.A8 = new System.Windows.Forms.RichTextBox();
            this.A7 = new System.Windows.Forms.RichTextBox();
            this.A6 = new System.Windows.Forms.RichTextBox();
            this.A5 = new System.Windows.Forms.RichTextBox();
            this.A4 = new System.Windows.Forms.RichTextBox();
            this.A3 = new System.Windows.Forms.RichTextBox();
            this.A2 = new System.Windows.Forms.RichTextBox();
            this.A1 = new System.Windows.Forms.RichTextBox();
            this.AL2 = new System.Windows.Forms.Label();
            this.A30 = new System.Windows.Forms.RichTextBox();
            this.A29 = new System.Windows.Forms.RichTextBox();
            this.A28 = new System.Windows.Forms.RichTextBox();
            this.A27 = new System.Windows.Forms.RichTextBox();
            this.A26 = new System.Windows.Forms.RichTextBox();
            this.A25 = new System.Windows.Forms.RichTextBox();
            this.A24 = new System.Windows.Forms.RichTextBox();
            this.A23 = new System.Windows.Forms.RichTextBox();
            this.A22 = new System.Windows.Forms.RichTextBox();
            this.A21 = new System.Windows.Forms.RichTextBox();
            this.A20 = new System.Windows.Forms.RichTextBox();
            this.A19 = new System.Windows.Forms.RichTextBox();
            this.A18 = new System.Windows.Forms.RichTextBox();
            this.A17 = new System.Windows.Forms.RichTextBox();
            this.A16 = new System.Windows.Forms.RichTextBox();
            this.AL1 = new System.Windows.Forms.Label();
            this.TB1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // R5
            // 
            this.R5.AutoSize = true;
            this.R5.Checked = true;
            this.R5.ForeColor = System.Drawing.Color.Black;
            this.R5.Location = new System.Drawing.Point(229, 27);
            this.R5.Name = "R5";
            this.R5.Size = new System.Drawing.Size(151, 17);
            this.R5.TabIndex = 0;
            this.R5.TabStop = true;
            this.R5.Text = "95% Confidence Level";
            this.R5.UseVisualStyleBackColor = true;
            this.R5.CheckedChanged += new System.EventHandler(this.R5_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.Black;
            this.radioButton2.Location = new System.Drawing.Point(229, 60);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(151, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "90% Confidence Level";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // L1
            // 
            this.L1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L1.Location = new System.Drawing.Point(163, 112);
            this.L1.Multiline = false;
            this.L1.Name = "L1";
            this.L1.ReadOnly = true;
            this.L1.RightMargin = 1;
            this.L1.Size = new System.Drawing.Size(52, 23);
            this.L1.TabIndex = 2;
            this.L1.Text = "";
            this.L1.Visible = false;
            // 
            // L2
            // 
            this.L2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L2.Location = new System.Drawing.Point(235, 112);
            this.L2.Multiline = false;
            this.L2.Name = "L2";
            this.L2.ReadOnly = true;
            this.L2.RightMargin = 1;
            this.L2.Size = new System.Drawing.Size(52, 23);
            this.L2.TabIndex = 3;
            this.L2.Text = "";
            this.L2.Visible = false;
            // 
            // L3
            // 
            this.L3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L3.Location = new System.Drawing.Point(307, 112);
            this.L3.Multiline = false;
            this.L3.Name = "L3";
            this.L3.ReadOnly = true;
            this.L3.RightMargin = 1;
            this.L3.Size = new System.Drawing.Size(52, 23);
            this.L3.TabIndex = 4;
            this.L3.Text = "";
            this.L3.Visible = false;
            // 
            // L4
            // 
            this.L4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L4.Location = new System.Drawing.Point(379, 112);
            this.L4.Multiline = false;
            this.L4.Name = "L4";
            this.L4.ReadOnly = true;
            this.L4.RightMargin = 1;
            this.L4.Size = new System.Drawing.Size(52, 23);
            this.L4.TabIndex = 5;
            this.L4.Text = "";
            this.L4.Visible = false;
            // 
            // L5
            // 
            this.L5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L5.Location = new System.Drawing.Point(451, 112);
            this.L5.Multiline = false;
            this.L5.Name = "L5";
            this.L5.ReadOnly = true;
            this.L5.RightMargin = 1;
            this.L5.Size = new System.Drawing.Size(52, 23);
            this.L5.TabIndex = 6;
            this.L5.Text = "";
            this.L5.Visible = false;
            // 
            // L6
            // 
            this.L6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L6.Location = new System.Drawing.Point(523, 112);
            this.L6.Multiline = false;
            this.L6.Name = "L6";
            this.L6.ReadOnly = true;
            this.L6.RightMargin = 1;
            this.L6.Size = new System.Drawing.Size(52, 23);
            this.L6.TabIndex = 7;
            this.L6.Text = "";
            this.L6.Visible = false;
            // 
            // L7
            // 
            this.L7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L7.Location = new System.Drawing.Point(595, 112);
            this.L7.Multiline = false;
            this.L7.Name = "L7";
            this.L7.ReadOnly = true;
            this.L7.RightMargin = 1;
            this.L7.Size = new System.Drawing.Size(52, 23);
            this.L7.TabIndex = 8;
            this.L7.Text = "";
            this.L7.Visible = false;
            // 
            // L8
            // 
            this.L8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L8.Location = new System.Drawing.Point(667, 112);
            this.L8.Multiline = false;
            this.L8.Name = "L8";
            this.L8.ReadOnly = true;
            this.L8.RightMargin = 1;
            this.L8.Size = new System.Drawing.Size(52, 23);
            this.L8.TabIndex = 9;
            this.L8.Text = "";
            this.L8.Visible = false;
            // 
            // L9
            // 
            this.L9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L9.Location = new System.Drawing.Point(739, 112);
            this.L9.Multiline = false;
            this.L9.Name = "L9";
            this.L9.ReadOnly = true;
            this.L9.RightMargin = 1;
            this.L9.Size = new System.Drawing.Size(52, 23);
            this.L9.TabIndex = 10;
            this.L9.Text = "";
            this.L9.Visible = false;
            // 
            // L10
            // 
            this.L10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L10.Location = new System.Drawing.Point(811, 112);
            this.L10.Multiline = false;
            this.L10.Name = "L10";
            this.L10.ReadOnly = true;
            this.L10.RightMargin = 1;
            this.L10.Size = new System.Drawing.Size(52, 23);
            this.L10.TabIndex = 11;
            this.L10.Text = "";
            this.L10.Visible = false;
            // 
            // L11
            // 
            this.L11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L11.Location = new System.Drawing.Point(883, 112);
            this.L11.Multiline = false;
            this.L11.Name = "L11";
            this.L11.ReadOnly = true;
            this.L11.RightMargin = 1;
            this.L11.Size = new System.Drawing.Size(52, 23);
            this.L11.TabIndex = 12;
            this.L11.Text = "";
            this.L11.Visible = false;
            // 
            // L12
            // 
            this.L12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L12.Location = new System.Drawing.Point(955, 112);
            this.L12.Multiline = false;
            this.L12.Name = "L12";
            this.L12.ReadOnly = true;
            this.L12.RightMargin = 1;
            this.L12.Size = new System.Drawing.Size(52, 23);
            this.L12.TabIndex = 13;
            this.L12.Text = "";
            this.L12.Visible = false;
            // 
            // L13
            // 
            this.L13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L13.Location = new System.Drawing.Point(1027, 112);
            this.L13.Multiline = false;
            this.L13.Name = "L13";
            this.L13.ReadOnly = true;
            this.L13.RightMargin = 1;
            this.L13.Size = new System.Drawing.Size(52, 23);
            this.L13.TabIndex = 14;
            this.L13.Text = "";
            this.L13.Visible = false;
            // 
            // L14
            // 
            this.L14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L14.Location = new System.Drawing.Point(1099, 111);
            this.L14.Multiline = false;
            this.L14.Name = "L14";
            this.L14.ReadOnly = true;
            this.L14.RightMargin = 1;
            this.L14.Size = new System.Drawing.Size(52, 23);
            this.L14.TabIndex = 15;
            this.L14.Text = "";
            this.L14.Visible = false;
            // 
            // L15
            // 
            this.L15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L15.Location = new System.Drawing.Point(1171, 112);
            this.L15.Multiline = false;
            this.L15.Name = "L15";
            this.L15.ReadOnly = true;
            this.L15.RightMargin = 1;
            this.L15.Size = new System.Drawing.Size(52, 23);
            this.L15.TabIndex = 16;
            this.L15.Text = "";
            this.L15.Visible = false;
            // 
            // L16
            // 
            this.L16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L16.Location = new System.Drawing.Point(163, 304);
            this.L16.Multiline = false;
            this.L16.Name = "L16";
            this.L16.ReadOnly = true;
            this.L16.RightMargin = 1;
            this.L16.Size = new System.Drawing.Size(52, 23);
            this.L16.TabIndex = 17;
            this.L16.Text = "";
            this.L16.Visible = false;
            // 
            // L17
            // 
            this.L17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L17.Location = new System.Drawing.Point(235, 305);
            this.L17.Multiline = false;
            this.L17.Name = "L17";
            this.L17.ReadOnly = true;
            this.L17.RightMargin = 1;
            this.L17.Size = new System.Drawing.Size(52, 23);
            this.L17.TabIndex = 18;
            this.L17.Text = "";
            this.L17.Visible = false;
            // 
            // L18
            // 
            this.L18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L18.Location = new System.Drawing.Point(307, 304);
            this.L18.Multiline = false;
            this.L18.Name = "L18";
            this.L18.ReadOnly = true;
            this.L18.RightMargin = 1;
            this.L18.Size = new System.Drawing.Size(52, 23);
            this.L18.TabIndex = 19;
            this.L18.Text = "";
            this.L18.Visible = false;
            // 
            // L19
            // 
            this.L19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L19.Location = new System.Drawing.Point(379, 305);
            this.L19.Multiline = false;
            this.L19.Name = "L19";
            this.L19.ReadOnly = true;
            this.L19.RightMargin = 1;
            this.L19.Size = new System.Drawing.Size(52, 23);
            this.L19.TabIndex = 20;
            this.L19.Text = "";
            this.L19.Visible = false;
            // 
            // L20
            // 
            this.L20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L20.Location = new System.Drawing.Point(451, 305);
            this.L20.Multiline = false;
            this.L20.Name = "L20";
            this.L20.ReadOnly = true;
            this.L20.RightMargin = 1;
            this.L20.Size = new System.Drawing.Size(52, 23);
            this.L20.TabIndex = 21;
            this.L20.Text = "";
            this.L20.Visible = false;
            // 
            // L21
            // 
            this.L21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L21.Location = new System.Drawing.Point(523, 305);
            this.L21.Multiline = false;
            this.L21.Name = "L21";
            this.L21.ReadOnly = true;
            this.L21.RightMargin = 1;
            this.L21.Size = new System.Drawing.Size(52, 23);
            this.L21.TabIndex = 22;
            this.L21.Text = "";
            this.L21.Visible = false;
            // 
            // L22
            // 
            this.L22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L22.Location = new System.Drawing.Point(595, 305);
            this.L22.Multiline = false;
            this.L22.Name = "L22";
            this.L22.ReadOnly = true;
            this.L22.RightMargin = 1;
            this.L22.Size = new System.Drawing.Size(52, 23);
            this.L22.TabIndex = 23;
            this.L22.Text = "";
            this.L22.Visible = false;
            // 
            // L23
            // 
            this.L23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L23.Location = new System.Drawing.Point(667, 305);
            this.L23.Multiline = false;
            this.L23.Name = "L23";
            this.L23.ReadOnly = true;
            this.L23.RightMargin = 1;
            this.L23.Size = new System.Drawing.Size(52, 23);
            this.L23.TabIndex = 24;
            this.L23.Text = "";
            this.L23.Visible = false;
            // 
            // L24
            // 
            this.L24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L24.Location = new System.Drawing.Point(739, 305);
            this.L24.Multiline = false;
            this.L24.Name = "L24";
            this.L24.ReadOnly = true;
            this.L24.RightMargin = 1;
            this.L24.Size = new System.Drawing.Size(52, 23);
            this.L24.TabIndex = 25;
            this.L24.Text = "";
            this.L24.Visible = false;
            // 
            // L25
            // 
            this.L25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L25.Location = new System.Drawing.Point(811, 304);
            this.L25.Multiline = false;
            this.L25.Name = "L25";
            this.L25.ReadOnly = true;
            this.L25.RightMargin = 1;
            this.L25.Size = new System.Drawing.Size(52, 23);
            this.L25.TabIndex = 26;
            this.L25.Text = "";
            this.L25.Visible = false;
            // 
            // L26
            // 
            this.L26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L26.Location = new System.Drawing.Point(883, 305);
            this.L26.Multiline = false;
            this.L26.Name = "L26";
            this.L26.ReadOnly = true;
            this.L26.RightMargin = 1;
            this.L26.Size = new System.Drawing.Size(52, 23);
            this.L26.TabIndex = 27;
            this.L26.Text = "";
            this.L26.Visible = false;
            // 
            // L27
            // 
            this.L27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L27.Location = new System.Drawing.Point(955, 304);
            this.L27.Multiline = false;
            this.L27.Name = "L27";
            this.L27.ReadOnly = true;
            this.L27.RightMargin = 1;
            this.L27.Size = new System.Drawing.Size(52, 23);
            this.L27.TabIndex = 28;
            this.L27.Text = "";
            this.L27.Visible = false;
            // 
            // L28
            // 
            this.L28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L28.Location = new System.Drawing.Point(1027, 305);
            this.L28.Multiline = false;
            this.L28.Name = "L28";
            this.L28.ReadOnly = true;
            this.L28.RightMargin = 1;
            this.L28.Size = new System.Drawing.Size(52, 23);
            this.L28.TabIndex = 29;
            this.L28.Text = "";
            this.L28.Visible = false;
            // 
            // L29
            // 
            this.L29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L29.Location = new System.Drawing.Point(1099, 305);
            this.L29.Multiline = false;
            this.L29.Name = "L29";
            this.L29.ReadOnly = true;
            this.L29.RightMargin = 1;
            this.L29.Size = new System.Drawing.Size(52, 23);
            this.L29.TabIndex = 30;
            this.L29.Text = "";
            this.L29.Visible = false;
            // 
            // L30
            // 
            this.L30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L30.Location = new System.Drawing.Point(1171, 304);
            this.L30.Multiline = false;
            this.L30.Name = "L30";
            this.L30.ReadOnly = true;
            this.L30.RightMargin = 1;
            this.L30.Size = new System.Drawing.Size(52, 23);
            this.L30.TabIndex = 31;
            this.L30.Text = "";
            this.L30.Visible = false;
            // 
            // S15
            // 
            this.S15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S15.Location = new System.Drawing.Point(1171, 207);
            this.S15.Multiline = false;
            this.S15.Name = "S15";
            this.S15.ReadOnly = true;
            this.S15.RightMargin = 1;
            this.S15.Size = new System.Drawing.Size(52, 23);
            this.S15.TabIndex = 46;
            this.S15.Text = "";
            this.S15.Visible = false;
            // 
            // S14
            // 
            this.S14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S14.Location = new System.Drawing.Point(1099, 207);
            this.S14.Multiline = false;
            this.S14.Name = "S14";
            this.S14.ReadOnly = true;
            this.S14.RightMargin = 1;
            this.S14.Size = new System.Drawing.Size(52, 23);
            this.S14.TabIndex = 45;
            this.S14.Text = "";
            this.S14.Visible = false;
            // 
            // S13
            // 
            this.S13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S13.Location = new System.Drawing.Point(1027, 207);
            this.S13.Multiline = false;
            this.S13.Name = "S13";
            this.S13.ReadOnly = true;
            this.S13.RightMargin = 1;
            this.S13.Size = new System.Drawing.Size(52, 23);
            this.S13.TabIndex = 44;
            this.S13.Text = "";
            this.S13.Visible = false;
            // 
            // S12
            // 
            this.S12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S12.Location = new System.Drawing.Point(955, 207);
            this.S12.Multiline = false;
            this.S12.Name = "S12";
            this.S12.ReadOnly = true;
            this.S12.RightMargin = 1;
            this.S12.Size = new System.Drawing.Size(52, 23);
            this.S12.TabIndex = 43;
            this.S12.Text = "";
            this.S12.Visible = false;
            // 
            // S11
            // 
            this.S11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S11.Location = new System.Drawing.Point(883, 207);
            this.S11.Multiline = false;
            this.S11.Name = "S11";
            this.S11.ReadOnly = true;
            this.S11.RightMargin = 1;
            this.S11.Size = new System.Drawing.Size(52, 23);
            this.S11.TabIndex = 42;
            this.S11.Text = "";
            this.S11.Visible = false;
            // 
            // S10
            // 
            this.S10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S10.Location = new System.Drawing.Point(811, 207);
            this.S10.Multiline = false;
            this.S10.Name = "S10";
            this.S10.ReadOnly = true;
            this.S10.RightMargin = 1;
            this.S10.Size = new System.Drawing.Size(52, 23);
            this.S10.TabIndex = 41;
            this.S10.Text = "";
            this.S10.Visible = false;
            // 
            // S9
            // 
            this.S9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S9.Location = new System.Drawing.Point(739, 207);
            this.S9.Multiline = false;
            this.S9.Name = "S9";
            this.S9.ReadOnly = true;
            this.S9.RightMargin = 1;
            this.S9.Size = new System.Drawing.Size(52, 23);
            this.S9.TabIndex = 40;
            this.S9.Text = "";
            this.S9.Visible = false;
            // 
            // S8
            // 
            this.S8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S8.Location = new System.Drawing.Point(667, 207);
            this.S8.Multiline = false;
            this.S8.Name = "S8";
            this.S8.ReadOnly = true;
            this.S8.RightMargin = 1;
            this.S8.Size = new System.Drawing.Size(52, 23);
            this.S8.TabIndex = 39;
            this.S8.Text = "";
            this.S8.Visible = false;
            // 
            // S7
            // 
            this.S7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S7.Location = new System.Drawing.Point(595, 207);
            this.S7.Multiline = false;
            this.S7.Name = "S7";
            this.S7.ReadOnly = true;
            this.S7.RightMargin = 1;
            this.S7.Size = new System.Drawing.Size(52, 23);
            this.S7.TabIndex = 38;
            this.S7.Text = "";
            this.S7.Visible = false;
            // 
            // S6
            // 
            this.S6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S6.Location = new System.Drawing.Point(523, 207);
            this.S6.Multiline = false;
            this.S6.Name = "S6";
            this.S6.ReadOnly = true;
            this.S6.RightMargin = 1;
            this.S6.Size = new System.Drawing.Size(52, 23);
            this.S6.TabIndex = 37;
            this.S6.Text = "";
            this.S6.Visible = false;
            // 
            // S5
            // 
            this.S5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S5.Location = new System.Drawing.Point(451, 207);
            this.S5.Multiline = false;
            this.S5.Name = "S5";
            this.S5.ReadOnly = true;
            this.S5.RightMargin = 1;
            this.S5.Size = new System.Drawing.Size(52, 23);
            this.S5.TabIndex = 36;
            this.S5.Text = "";
            this.S5.Visible = false;
            // 
            // S4
            // 
            this.S4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S4.Location = new System.Drawing.Point(379, 207);
            this.S4.Multiline = false;
            this.S4.Name = "S4";
            this.S4.ReadOnly = true;
            this.S4.RightMargin = 1;
            this.S4.Size = new System.Drawing.Size(52, 23);
            this.S4.TabIndex = 35;
            this.S4.Text = "";
            this.S4.Visible = false;
            // 
            // S3
            // 
            this.S3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S3.Location = new System.Drawing.Point(307, 207);
            this.S3.Multiline = false;
            this.S3.Name = "S3";
            this.S3.ReadOnly = true;
            this.S3.RightMargin = 1;
            this.S3.Size = new System.Drawing.Size(52, 23);
            this.S3.TabIndex = 34;
            this.S3.Text = "";
            this.S3.Visible = false;
            // 
            // S2
            // 
            this.S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S2.Location = new System.Drawing.Point(235, 207);
            this.S2.Multiline = false;
            this.S2.Name = "S2";
            this.S2.ReadOnly = true;
            this.S2.RightMargin = 1;
            this.S2.Size = new System.Drawing.Size(52, 23);
            this.S2.TabIndex = 33;
            this.S2.Text = "";
            this.S2.Visible = false;
            // 
            // S1
            // 
            this.S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S1.Location = new System.Drawing.Point(163, 207);
            this.S1.Multiline = false;
            this.S1.Name = "S1";
            this.S1.ReadOnly = true;
            this.S1.RightMargin = 1;
            this.S1.Size = new System.Drawing.Size(52, 23);
            this.S1.TabIndex = 32;
            this.S1.Text = "";
            this.S1.Visible = false;
            // 
            // N15
            // 
            this.N15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N15.Location = new System.Drawing.Point(1171, 246);
            this.N15.Multiline = false;
            this.N15.Name = "N15";
            this.N15.ReadOnly = true;
            this.N15.RightMargin = 1;
            this.N15.Size = new System.Drawing.Size(52, 23);
            this.N15.TabIndex = 61;
            this.N15.Text = "";
            this.N15.Visible = false;
            // 
            // N14
            // 
            this.N14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N14.Location = new System.Drawing.Point(1099, 246);
            this.N14.Multiline = false;
            this.N14.Name = "N14";
            this.N14.ReadOnly = true;
            this.N14.RightMargin = 1;
            this.N14.Size = new System.Drawing.Size(52, 23);
            this.N14.TabIndex = 60;
            this.N14.Text = "";
            this.N14.Visible = false;
            // 
            // N13
            // 
            this.N13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N13.Location = new System.Drawing.Point(1027, 246);
            this.N13.Multiline = false;
            this.N13.Name = "N13";
            this.N13.ReadOnly = true;
            this.N13.RightMargin = 1;
            this.N13.Size = new System.Drawing.Size(52, 23);
            this.N13.TabIndex = 59;
            this.N13.Text = "";
            this.N13.Visible = false;
            // 
            // N12
            // 
            this.N12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N12.Location = new System.Drawing.Point(955, 246);
            this.N12.Multiline = false;
            this.N12.Name = "N12";
            this.N12.ReadOnly = true;
            this.N12.RightMargin = 1;
            this.N12.Size = new System.Drawing.Size(52, 23);
            this.N12.TabIndex = 58;
            this.N12.Text = "";
            this.N12.Visible = false;
            // 
            // N11
            // 
            this.N11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N11.Location = new System.Drawing.Point(883, 246);
            this.N11.Multiline = false;
            this.N11.Name = "N11";
            this.N11.ReadOnly = true;
            this.N11.RightMargin = 1;
            this.N11.Size = new System.Drawing.Size(52, 23);
            this.N11.TabIndex = 57;
            this.N11.Text = "";
            this.N11.Visible = false;
            // 
            // N10
            // 
            this.N10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N10.Location = new System.Drawing.Point(811, 246);
            this.N10.Multiline = false;
            this.N10.Name = "N10";
            this.N10.ReadOnly = true;
            this.N10.RightMargin = 1;
            this.N10.Size = new System.Drawing.Size(52, 23);
            this.N10.TabIndex = 56;
            this.N10.Text = "";
            this.N10.Visible = false;
            // 
            // N9
            // 
            this.N9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N9.Location = new System.Drawing.Point(739, 246);
            this.N9.Multiline = false;
            this.N9.Name = "N9";
            this.N9.ReadOnly = true;
            this.N9.RightMargin = 1;
            this.N9.Size = new System.Drawing.Size(52, 23);
            this.N9.TabIndex = 55;
            this.N9.Text = "";
            this.N9.Visible = false;
            // 
            // N8
            // 
            this.N8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N8.Location = new System.Drawing.Point(667, 246);
            this.N8.Multiline = false;
            this.N8.Name = "N8";
            this.N8.ReadOnly = true;
            this.N8.RightMargin = 1;
            this.N8.Size = new System.Drawing.Size(52, 23);
            this.N8.TabIndex = 54;
            this.N8.Text = "";
            this.N8.Visible = false;
            // 
            // N7
            // 
            this.N7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N7.Location = new System.Drawing.Point(595, 246);
            this.N7.Multiline = false;
            this.N7.Name = "N7";
            this.N7.ReadOnly = true;
            this.N7.RightMargin = 1;
            this.N7.Size = new System.Drawing.Size(52, 23);
            this.N7.TabIndex = 53;
            this.N7.Text = "";
            this.N7.Visible = false;
            // 
            // N6
            // 
            this.N6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N6.Location = new System.Drawing.Point(523, 246);
            this.N6.Multiline = false;
            this.N6.Name = "N6";
            this.N6.ReadOnly = true;
            this.N6.RightMargin = 1;
            this.N6.Size = new System.Drawing.Size(52, 23);
            this.N6.TabIndex = 52;
            this.N6.Text = "";
            this.N6.Visible = false;
            // 
            // N5
            // 
            this.N5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N5.Location = new System.Drawing.Point(451, 246);
            this.N5.Multiline = false;
            this.N5.Name = "N5";
            this.N5.ReadOnly = true;
            this.N5.RightMargin = 1;
            this.N5.Size = new System.Drawing.Size(52, 23);
            this.N5.TabIndex = 51;
            this.N5.Text = "";
            this.N5.Visible = false;
            // 
            // N4
            // 
            this.N4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N4.Location = new System.Drawing.Point(379, 246);
            this.N4.Multiline = false;
            this.N4.Name = "N4";
            this.N4.ReadOnly = true;
            this.N4.RightMargin = 1;
            this.N4.Size = new System.Drawing.Size(52, 23);
            this.N4.TabIndex = 50;
            this.N4.Text = "";
            this.N4.Visible = false;
            // 
            // N3
            // 
            this.N3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N3.Location = new System.Drawing.Point(307, 246);
            this.N3.Multiline = false;
            this.N3.Name = "N3";
            this.N3.ReadOnly = true;
            this.N3.RightMargin = 1;
            this.N3.Size = new System.Drawing.Size(52, 23);
            this.N3.TabIndex = 49;
            this.N3.Text = "";
            this.N3.Visible = false;
            // 
            // N2
            // 
            this.N2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N2.Location = new System.Drawing.Point(235, 246);
            this.N2.Multiline = false;
            this.N2.Name = "N2";
            this.N2.ReadOnly = true;
            this.N2.RightMargin = 1;
            this.N2.Size = new System.Drawing.Size(52, 23);
            this.N2.TabIndex = 48;
            this.N2.Text = "";
            this.N2.Visible = false;
            // 
            // N1
            // 
            this.N1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N1.Location = new System.Drawing.Point(163, 246);
            this.N1.Multiline = false;
            this.N1.Name = "N1";
            this.N1.ReadOnly = true;
            this.N1.RightMargin = 1;
            this.N1.Size = new System.Drawing.Size(52, 23);
            this.N1.TabIndex = 47;
            this.N1.Text = "";
            this.N1.Visible = false;
            // 
            // S30
            // 
            this.S30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S30.Location = new System.Drawing.Point(1171, 390);
            this.S30.Multiline = false;
            this.S30.Name = "S30";
            this.S30.ReadOnly = true;
            this.S30.RightMargin = 1;
            this.S30.Size = new System.Drawing.Size(52, 23);
            this.S30.TabIndex = 76;
            this.S30.Text = "";
            this.S30.Visible = false;
            // 
            // S29
            // 
            this.S29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S29.Location = new System.Drawing.Point(1099, 393);
            this.S29.Multiline = false;
            this.S29.Name = "S29";
            this.S29.ReadOnly = true;
            this.S29.RightMargin = 1;
            this.S29.Size = new System.Drawing.Size(52, 23);
            this.S29.TabIndex = 75;
            this.S29.Text = "";
            this.S29.Visible = false;
            // 
            // S28
            // 
            this.S28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S28.Location = new System.Drawing.Point(1027, 393);
            this.S28.Multiline = false;
            this.S28.Name = "S28";
            this.S28.ReadOnly = true;
            this.S28.RightMargin = 1;
            this.S28.Size = new System.Drawing.Size(52, 23);
            this.S28.TabIndex = 74;
            this.S28.Text = "";
            this.S28.Visible = false;
            // 
            // S27
            // 
            this.S27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S27.Location = new System.Drawing.Point(955, 390);
            this.S27.Multiline = false;
            this.S27.Name = "S27";
            this.S27.ReadOnly = true;
            this.S27.RightMargin = 1;
            this.S27.Size = new System.Drawing.Size(52, 23);
            this.S27.TabIndex = 73;
            this.S27.Text = "";
            this.S27.Visible = false;
            // 
            // S26
            // 
            this.S26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S26.Location = new System.Drawing.Point(883, 390);
            this.S26.Multiline = false;
            this.S26.Name = "S26";
            this.S26.ReadOnly = true;
            this.S26.RightMargin = 1;
            this.S26.Size = new System.Drawing.Size(52, 23);
            this.S26.TabIndex = 72;
            this.S26.Text = "";
            this.S26.Visible = false;
            // 
            // S25
            // 
            this.S25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S25.Location = new System.Drawing.Point(811, 390);
            this.S25.Multiline = false;
            this.S25.Name = "S25";
            this.S25.ReadOnly = true;
            this.S25.RightMargin = 1;
            this.S25.Size = new System.Drawing.Size(52, 23);
            this.S25.TabIndex = 71;
            this.S25.Text = "";
            this.S25.Visible = false;
            // 
            // S24
            // 
            this.S24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S24.Location = new System.Drawing.Point(739, 390);
            this.S24.Multiline = false;
            this.S24.Name = "S24";
            this.S24.ReadOnly = true;
            this.S24.RightMargin = 1;
            this.S24.Size = new System.Drawing.Size(52, 23);
            this.S24.TabIndex = 70;
            this.S24.Text = "";
            this.S24.Visible = false;
            // 
            // S23
            // 
            this.S23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S23.Location = new System.Drawing.Point(667, 390);
            this.S23.Multiline = false;
            this.S23.Name = "S23";
            this.S23.ReadOnly = true;
            this.S23.RightMargin = 1;
            this.S23.Size = new System.Drawing.Size(52, 23);
            this.S23.TabIndex = 69;
            this.S23.Text = "";
            this.S23.Visible = false;
            // 
            // S22
            // 
            this.S22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S22.Location = new System.Drawing.Point(595, 390);
            this.S22.Multiline = false;
            this.S22.Name = "S22";
            this.S22.ReadOnly = true;
            this.S22.RightMargin = 1;
            this.S22.Size = new System.Drawing.Size(52, 23);
            this.S22.TabIndex = 68;
            this.S22.Text = "";
            this.S22.Visible = false;
            // 
            // S21
            // 
            this.S21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S21.Location = new System.Drawing.Point(523, 390);
            this.S21.Multiline = false;
            this.S21.Name = "S21";
            this.S21.ReadOnly = true;
            this.S21.RightMargin = 1;
            this.S21.Size = new System.Drawing.Size(52, 23);
            this.S21.TabIndex = 67;
            this.S21.Text = "";
            this.S21.Visible = false;
            // 
            // S20
            // 
            this.S20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S20.Location = new System.Drawing.Point(451, 390);
            this.S20.Multiline = false;
            this.S20.Name = "S20";
            this.S20.ReadOnly = true;
            this.S20.RightMargin = 1;
            this.S20.Size = new System.Drawing.Size(52, 23);
            this.S20.TabIndex = 66;
            this.S20.Text = "";
            this.S20.Visible = false;
            // 
            // S19
            // 
            this.S19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S19.Location = new System.Drawing.Point(379, 390);
            this.S19.Multiline = false;
            this.S19.Name = "S19";
            this.S19.ReadOnly = true;
            this.S19.RightMargin = 1;
            this.S19.Size = new System.Drawing.Size(52, 23);
            this.S19.TabIndex = 65;
            this.S19.Text = "";
            this.S19.Visible = false;
            // 
            // S18
            // 
            this.S18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S18.Location = new System.Drawing.Point(307, 390);
            this.S18.Multiline = false;
            this.S18.Name = "S18";
            this.S18.ReadOnly = true;
            this.S18.RightMargin = 1;
            this.S18.Size = new System.Drawing.Size(52, 23);
            this.S18.TabIndex = 64;
            this.S18.Text = "";
            this.S18.Visible = false;
            // 
            // S17
            // 
            this.S17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S17.Location = new System.Drawing.Point(235, 390);
            this.S17.Multiline = false;
            this.S17.Name = "S17";
            this.S17.ReadOnly = true;
            this.S17.RightMargin = 1;
            this.S17.Size = new System.Drawing.Size(52, 23);
            this.S17.TabIndex = 63;
            this.S17.Text = "";
            this.S17.Visible = false;
            // 
            // S16
            // 
            this.S16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.S16.Location = new System.Drawing.Point(163, 390);
            this.S16.Multiline = false;
            this.S16.Name = "S16";
            this.S16.ReadOnly = true;
            this.S16.RightMargin = 1;
            this.S16.Size = new System.Drawing.Size(52, 23);
            this.S16.TabIndex = 62;
            this.S16.Text = "";
            this.S16.Visible = false;
            // 
            // N30
            // 
            this.N30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N30.Location = new System.Drawing.Point(1171, 430);
            this.N30.Multiline = false;
            this.N30.Name = "N30";
            this.N30.ReadOnly = true;
            this.N30.RightMargin = 1;
            this.N30.Size = new System.Drawing.Size(52, 23);
            this.N30.TabIndex = 91;
            this.N30.Text = "";
            this.N30.Visible = false;
            // 
            // N29
            // 
            this.N29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N29.Location = new System.Drawing.Point(1099, 430);
            this.N29.Multiline = false;
            this.N29.Name = "N29";
            this.N29.ReadOnly = true;
            this.N29.RightMargin = 1;
            this.N29.Size = new System.Drawing.Size(52, 23);
            this.N29.TabIndex = 90;
            this.N29.Text = "";
            this.N29.Visible = false;
            // 
            // N28
            // 
            this.N28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N28.Location = new System.Drawing.Point(1027, 433);
            this.N28.Multiline = false;
            this.N28.Name = "N28";
            this.N28.ReadOnly = true;
            this.N28.RightMargin = 1;
            this.N28.Size = new System.Drawing.Size(52, 23);
            this.N28.TabIndex = 89;
            this.N28.Text = "";
            this.N28.Visible = false;
            // 
            // N27
            // 
            this.N27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N27.Location = new System.Drawing.Point(955, 433);
            this.N27.Multiline = false;
            this.N27.Name = "N27";
            this.N27.ReadOnly = true;
            this.N27.RightMargin = 1;
            this.N27.Size = new System.Drawing.Size(52, 23);
            this.N27.TabIndex = 88;
            this.N27.Text = "";
            this.N27.Visible = false;
            // 
            // N26
            // 
            this.N26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N26.Location = new System.Drawing.Point(883, 433);
            this.N26.Multiline = false;
            this.N26.Name = "N26";
            this.N26.ReadOnly = true;
            this.N26.RightMargin = 1;
            this.N26.Size = new System.Drawing.Size(52, 23);
            this.N26.TabIndex = 87;
            this.N26.Text = "";
            this.N26.Visible = false;
            // 
            // N25
            // 
            this.N25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N25.Location = new System.Drawing.Point(811, 433);
            this.N25.Multiline = false;
            this.N25.Name = "N25";
            this.N25.ReadOnly = true;
            this.N25.RightMargin = 1;
            this.N25.Size = new System.Drawing.Size(52, 23);
            this.N25.TabIndex = 86;
            this.N25.Text = "";
            this.N25.Visible = false;
            // 
            // N24
            // 
            this.N24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N24.Location = new System.Drawing.Point(739, 433);
            this.N24.Multiline = false;
            this.N24.Name = "N24";
            this.N24.ReadOnly = true;
            this.N24.RightMargin = 1;
            this.N24.Size = new System.Drawing.Size(52, 23);
            this.N24.TabIndex = 85;
            this.N24.Text = "";
            this.N24.Visible = false;
            // 
            // N23
            // 
            this.N23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N23.Location = new System.Drawing.Point(667, 430);
            this.N23.Multiline = false;
            this.N23.Name = "N23";
            this.N23.ReadOnly = true;
            this.N23.RightMargin = 1;
            this.N23.Size = new System.Drawing.Size(52, 23);
            this.N23.TabIndex = 84;
            this.N23.Text = "";
            this.N23.Visible = false;
            // 
            // N22
            // 
            this.N22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N22.Location = new System.Drawing.Point(595, 433);
            this.N22.Multiline = false;
            this.N22.Name = "N22";
            this.N22.ReadOnly = true;
            this.N22.RightMargin = 1;
            this.N22.Size = new System.Drawing.Size(52, 23);
            this.N22.TabIndex = 83;
            this.N22.Text = "";
            this.N22.Visible = false;
            // 
            // N21
            // 
            this.N21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N21.Location = new System.Drawing.Point(523, 432);
            this.N21.Multiline = false;
            this.N21.Name = "N21";
            this.N21.ReadOnly = true;
            this.N21.RightMargin = 1;
            this.N21.Size = new System.Drawing.Size(52, 23);
            this.N21.TabIndex = 82;
            this.N21.Text = "";
            this.N21.Visible = false;
            // 
            // N20
            // 
            this.N20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N20.Location = new System.Drawing.Point(451, 430);
            this.N20.Multiline = false;
            this.N20.Name = "N20";
            this.N20.ReadOnly = true;
            this.N20.RightMargin = 1;
            this.N20.Size = new System.Drawing.Size(52, 23);
            this.N20.TabIndex = 81;
            this.N20.Text = "";
            this.N20.Visible = false;
            // 
            // N19
            // 
            this.N19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N19.Location = new System.Drawing.Point(379, 430);
            this.N19.Multiline = false;
            this.N19.Name = "N19";
            this.N19.ReadOnly = true;
            this.N19.RightMargin = 1;
            this.N19.Size = new System.Drawing.Size(52, 23);
            this.N19.TabIndex = 80;
            this.N19.Text = "";
            this.N19.Visible = false;
            // 
            // N18
            // 
            this.N18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N18.Location = new System.Drawing.Point(307, 430);
            this.N18.Multiline = false;
            this.N18.Name = "N18";
            this.N18.ReadOnly = true;
            this.N18.RightMargin = 1;
            this.N18.Size = new System.Drawing.Size(52, 23);
            this.N18.TabIndex = 79;
            this.N18.Text = "";
            this.N18.Visible = false;
            // 
            // N17
            // 
            this.N17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N17.Location = new System.Drawing.Point(235, 430);
            this.N17.Multiline = false;
            this.N17.Name = "N17";
            this.N17.ReadOnly = true;
            this.N17.RightMargin = 1;
            this.N17.Size = new System.Drawing.Size(52, 23);
            this.N17.TabIndex = 78;
            this.N17.Text = "";
            this.N17.Visible = false;
            // 
            // N16
            // 
            this.N16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.N16.Location = new System.Drawing.Point(163, 430);
            this.N16.Multiline = false;
            this.N16.Name = "N16";
            this.N16.ReadOnly = true;
            this.N16.RightMargin = 1;
            this.N16.Size = new System.Drawing.Size(52, 23);
            this.N16.TabIndex = 77;
            this.N16.Text = "";
            this.N16.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(46, 210);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 15);
            this.label1.TabIndex = 92;
            this.label1.Text = "Margin of Error";
            // 
            // T2
            // 
            this.T2.AutoSize = true;
            this.T2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.T2.ForeColor = System.Drawing.Color.Black;
            this.T2.Location = new System.Drawing.Point(46, 393);
            this.T2.Name = "T2";
            this.T2.Size = new System.Drawing.Size(104, 15);
            this.T2.TabIndex = 93;
            this.T2.Text = "Margin of Error";
            this.T2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(46, 247);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 15);
            this.label3.TabIndex = 94;
            this.label3.Text = "No Samples";
            this.label3.Visible = false;
            // 
            // T3
            // 
            this.T3.AutoSize = true;
            this.T3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.T3.ForeColor = System.Drawing.Color.Black;
            this.T3.Location = new System.Drawing.Point(46, 431);
            this.T3.Name = "T3";
            this.T3.Size = new System.Drawing.Size(85, 15);
            this.T3.TabIndex = 95;
            this.T3.Text = "No Samples";
            this.T3.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(46, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 15);
            this.label5.TabIndex = 96;
            this.label5.Text = "BTN";
            // 
            // T1
            // 
            this.T1.AutoSize = true;
            this.T1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.T1.ForeColor = System.Drawing.Color.Black;
            this.T1.Location = new System.Drawing.Point(46, 304);
            this.T1.Name = "T1";
            this.T1.Size = new System.Drawing.Size(34, 15);
            this.T1.TabIndex = 97;
            this.T1.Text = "BTN";
            this.T1.Visible = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.IndianRed;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button1.Location = new System.Drawing.Point(49, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 35);
            this.button1.TabIndex = 98;
            this.button1.Text = "RECALCULATE";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.IndianRed;
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(1189, 482);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 38);
            this.button2.TabIndex = 99;
            this.button2.Text = "EXIT";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // A15
            // 
            this.A15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A15.Location = new System.Drawing.Point(1171, 162);
            this.A15.Multiline = false;
            this.A15.Name = "A15";
            this.A15.ReadOnly = true;
            this.A15.RightMargin = 1;
            this.A15.Size = new System.Drawing.Size(52, 23);
            this.A15.TabIndex = 114;
            this.A15.Text = "";
            this.A15.Visible = false;
            // 
            // A14
            // 
            this.A14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A14.Location = new System.Drawing.Point(1099, 161);
            this.A14.Multiline = false;
            this.A14.Name = "A14";
            this.A14.ReadOnly = true;
            this.A14.RightMargin = 1;
            this.A14.Size = new System.Drawing.Size(52, 23);
            this.A14.TabIndex = 113;
            this.A14.Text = "";
            this.A14.Visible = false;
            // 
            // A13
            // 
            this.A13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A13.Location = new System.Drawing.Point(1027, 162);
            this.A13.Multiline = false;
            this.A13.Name = "A13";
            this.A13.ReadOnly = true;
            this.A13.RightMargin = 1;
            this.A13.Size = new System.Drawing.Size(52, 23);
            this.A13.TabIndex = 112;
            this.A13.Text = "";
            this.A13.Visible = false;
            // 
            // A12
            // 
            this.A12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A12.Location = new System.Drawing.Point(955, 162);
            this.A12.Multiline = false;
            this.A12.Name = "A12";
            this.A12.ReadOnly = true;
            this.A12.RightMargin = 1;
            this.A12.Size = new System.Drawing.Size(52, 23);
            this.A12.TabIndex = 111;
            this.A12.Text = "";
            this.A12.Visible = false;
            // 
            // A11
            // 
            this.A11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A11.Location = new System.Drawing.Point(883, 162);
            this.A11.Multiline = false;
            this.A11.Name = "A11";
            this.A11.ReadOnly = true;
            this.A11.RightMargin = 1;
            this.A11.Size = new System.Drawing.Size(52, 23);
            this.A11.TabIndex = 110;
            this.A11.Text = "";
            this.A11.Visible = false;
            // 
            // A10
            // 
            this.A10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A10.Location = new System.Drawing.Point(811, 162);
            this.A10.Multiline = false;
            this.A10.Name = "A10";
            this.A10.ReadOnly = true;
            this.A10.RightMargin = 1;
            this.A10.Size = new System.Drawing.Size(52, 23);
            this.A10.TabIndex = 109;
            this.A10.Text = "";
            this.A10.Visible = false;
            // 
            // A9
            // 
            this.A9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A9.Location = new System.Drawing.Point(739, 162);
            this.A9.Multiline = false;
            this.A9.Name = "A9";
            this.A9.ReadOnly = true;
            this.A9.RightMargin = 1;
            this.A9.Size = new System.Drawing.Size(52, 23);
            this.A9.TabIndex = 108;
            this.A9.Text = "";
            this.A9.Visible = false;
            // 
            // A8
            // 
            this.A8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A8.Location = new System.Drawing.Point(667, 162);
            this.A8.Multiline = false;
            this.A8.Name = "A8";
            this.A8.ReadOnly = true;
            this.A8.RightMargin = 1;
            this.A8.Size = new System.Drawing.Size(52, 23);
            this.A8.TabIndex = 107;
            this.A8.Text = "";
            this.A8.Visible = false;
            // 
            // A7
            // 
            this.A7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A7.Location = new System.Drawing.Point(595, 162);
            this.A7.Multiline = false;
            this.A7.Name = "A7";
            this.A7.ReadOnly = true;
            this.A7.RightMargin = 1;
            this.A7.Size = new System.Drawing.Size(52, 23);
            this.A7.TabIndex = 106;
            this.A7.Text = "";
            this.A7.Visible = false;
            // 
            // A6
            // 
            this.A6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A6.Location = new System.Drawing.Point(523, 162);
            this.A6.Multiline = false;
            this.A6.Name = "A6";
            this.A6.ReadOnly = true;
            this.A6.RightMargin = 1;
            this.A6.Size = new System.Drawing.Size(52, 23);
            this.A6.TabIndex = 105;
            this.A6.Text = "";
            this.A6.Visible = false;
            // 
            // A5
            // 
            this.A5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A5.Location = new System.Drawing.Point(451, 162);
            this.A5.Multiline = false;
            this.A5.Name = "A5";
            this.A5.ReadOnly = true;
            this.A5.RightMargin = 1;
            this.A5.Size = new System.Drawing.Size(52, 23);
            this.A5.TabIndex = 104;
            this.A5.Text = "";
            this.A5.Visible = false;
            // 
            // A4
            // 
            this.A4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A4.Location = new System.Drawing.Point(379, 162);
            this.A4.Multiline = false;
            this.A4.Name = "A4";
            this.A4.ReadOnly = true;
            this.A4.RightMargin = 1;
            this.A4.Size = new System.Drawing.Size(52, 23);
            this.A4.TabIndex = 103;
            this.A4.Text = "";
            this.A4.Visible = false;
            // 
            // A3
            // 
            this.A3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A3.Location = new System.Drawing.Point(307, 162);
            this.A3.Multiline = false;
            this.A3.Name = "A3";
            this.A3.ReadOnly = true;
            this.A3.RightMargin = 1;
            this.A3.Size = new System.Drawing.Size(52, 23);
            this.A3.TabIndex = 102;
            this.A3.Text = "";
            this.A3.Visible = false;
            // 
            // A2
            // 
            this.A2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A2.Location = new System.Drawing.Point(235, 162);
            this.A2.Multiline = false;
            this.A2.Name = "A2";
            this.A2.ReadOnly = true;
            this.A2.RightMargin = 1;
            this.A2.Size = new System.Drawing.Size(52, 23);
            this.A2.TabIndex = 101;
            this.A2.Text = "";
            this.A2.Visible = false;
            // 
            // A1
            // 
            this.A1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A1.Location = new System.Drawing.Point(163, 162);
            this.A1.Multiline = false;
            this.A1.Name = "A1";
            this.A1.ReadOnly = true;
            this.A1.RightMargin = 1;
            this.A1.Size = new System.Drawing.Size(52, 23);
            this.A1.TabIndex = 100;
            this.A1.Text = "";
            this.A1.Visible = false;
            // 
            // AL2
            // 
            this.AL2.AutoSize = true;
            this.AL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AL2.ForeColor = System.Drawing.Color.Black;
            this.AL2.Location = new System.Drawing.Point(46, 347);
            this.AL2.Name = "AL2";
            this.AL2.Size = new System.Drawing.Size(58, 15);
            this.AL2.TabIndex = 130;
            this.AL2.Text = "Average";
            this.AL2.Visible = false;
            // 
            // A30
            // 
            this.A30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A30.Location = new System.Drawing.Point(1171, 347);
            this.A30.Multiline = false;
            this.A30.Name = "A30";
            this.A30.ReadOnly = true;
            this.A30.RightMargin = 1;
            this.A30.Size = new System.Drawing.Size(52, 23);
            this.A30.TabIndex = 129;
            this.A30.Text = "";
            this.A30.Visible = false;
            // 
            // A29
            // 
            this.A29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A29.Location = new System.Drawing.Point(1099, 348);
            this.A29.Multiline = false;
            this.A29.Name = "A29";
            this.A29.ReadOnly = true;
            this.A29.RightMargin = 1;
            this.A29.Size = new System.Drawing.Size(52, 23);
            this.A29.TabIndex = 128;
            this.A29.Text = "";
            this.A29.Visible = false;
            // 
            // A28
            // 
            this.A28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A28.Location = new System.Drawing.Point(1027, 348);
            this.A28.Multiline = false;
            this.A28.Name = "A28";
            this.A28.ReadOnly = true;
            this.A28.RightMargin = 1;
            this.A28.Size = new System.Drawing.Size(52, 23);
            this.A28.TabIndex = 127;
            this.A28.Text = "";
            this.A28.Visible = false;
            // 
            // A27
            // 
            this.A27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A27.Location = new System.Drawing.Point(955, 347);
            this.A27.Multiline = false;
            this.A27.Name = "A27";
            this.A27.ReadOnly = true;
            this.A27.RightMargin = 1;
            this.A27.Size = new System.Drawing.Size(52, 23);
            this.A27.TabIndex = 126;
            this.A27.Text = "";
            this.A27.Visible = false;
            // 
            // A26
            // 
            this.A26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A26.Location = new System.Drawing.Point(883, 348);
            this.A26.Multiline = false;
            this.A26.Name = "A26";
            this.A26.ReadOnly = true;
            this.A26.RightMargin = 1;
            this.A26.Size = new System.Drawing.Size(52, 23);
            this.A26.TabIndex = 125;
            this.A26.Text = "";
            this.A26.Visible = false;
            // 
            // A25
            // 
            this.A25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A25.Location = new System.Drawing.Point(811, 347);
            this.A25.Multiline = false;
            this.A25.Name = "A25";
            this.A25.ReadOnly = true;
            this.A25.RightMargin = 1;
            this.A25.Size = new System.Drawing.Size(52, 23);
            this.A25.TabIndex = 124;
            this.A25.Text = "";
            this.A25.Visible = false;
            // 
            // A24
            // 
            this.A24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A24.Location = new System.Drawing.Point(739, 348);
            this.A24.Multiline = false;
            this.A24.Name = "A24";
            this.A24.ReadOnly = true;
            this.A24.RightMargin = 1;
            this.A24.Size = new System.Drawing.Size(52, 23);
            this.A24.TabIndex = 123;
            this.A24.Text = "";
            this.A24.Visible = false;
            // 
            // A23
            // 
            this.A23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A23.Location = new System.Drawing.Point(667, 348);
            this.A23.Multiline = false;
            this.A23.Name = "A23";
            this.A23.ReadOnly = true;
            this.A23.RightMargin = 1;
            this.A23.Size = new System.Drawing.Size(52, 23);
            this.A23.TabIndex = 122;
            this.A23.Text = "";
            this.A23.Visible = false;
            // 
            // A22
            // 
            this.A22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A22.Location = new System.Drawing.Point(595, 348);
            this.A22.Multiline = false;
            this.A22.Name = "A22";
            this.A22.ReadOnly = true;
            this.A22.RightMargin = 1;
            this.A22.Size = new System.Drawing.Size(52, 23);
            this.A22.TabIndex = 121;
            this.A22.Text = "";
            this.A22.Visible = false;
            // 
            // A21
            // 
            this.A21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A21.Location = new System.Drawing.Point(523, 348);
            this.A21.Multiline = false;
            this.A21.Name = "A21";
            this.A21.ReadOnly = true;
            this.A21.RightMargin = 1;
            this.A21.Size = new System.Drawing.Size(52, 23);
            this.A21.TabIndex = 120;
            this.A21.Text = "";
            this.A21.Visible = false;
            // 
            // A20
            // 
            this.A20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A20.Location = new System.Drawing.Point(451, 348);
            this.A20.Multiline = false;
            this.A20.Name = "A20";
            this.A20.ReadOnly = true;
            this.A20.RightMargin = 1;
            this.A20.Size = new System.Drawing.Size(52, 23);
            this.A20.TabIndex = 119;
            this.A20.Text = "";
            this.A20.Visible = false;
            // 
            // A19
            // 
            this.A19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A19.Location = new System.Drawing.Point(379, 348);
            this.A19.Multiline = false;
            this.A19.Name = "A19";
            this.A19.ReadOnly = true;
            this.A19.RightMargin = 1;
            this.A19.Size = new System.Drawing.Size(52, 23);
            this.A19.TabIndex = 118;
            this.A19.Text = "";
            this.A19.Visible = false;
            // 
            // A18
            // 
            this.A18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A18.Location = new System.Drawing.Point(307, 347);
            this.A18.Multiline = false;
            this.A18.Name = "A18";
            this.A18.ReadOnly = true;
            this.A18.RightMargin = 1;
            this.A18.Size = new System.Drawing.Size(52, 23);
            this.A18.TabIndex = 117;
            this.A18.Text = "";
            this.A18.Visible = false;
            // 
            // A17
            // 
            this.A17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A17.Location = new System.Drawing.Point(235, 348);
            this.A17.Multiline = false;
            this.A17.Name = "A17";
            this.A17.ReadOnly = true;
            this.A17.RightMargin = 1;
            this.A17.Size = new System.Drawing.Size(52, 23);
            this.A17.TabIndex = 116;
            this.A17.Text = "";
            this.A17.Visible = false;
            // 
            // A16
            // 
            this.A16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A16.Location = new System.Drawing.Point(163, 347);
            this.A16.Multiline = false;
            this.A16.Name = "A16";
            this.A16.ReadOnly = true;
            this.A16.RightMargin = 1;
            this.A16.Size = new System.Drawing.Size(52, 23);
            this.A16.TabIndex = 115;
            this.A16.Text = "";
            this.A16.Visible = false;
            // 
            // AL1
            // 
            this.AL1.AutoSize = true;
            this.AL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AL1.ForeColor = System.Drawing.Color.Black;
            this.AL1.Location = new System.Drawing.Point(46, 163);
            this.AL1.Name = "AL1";
            this.AL1.Size = new System.Drawing.Size(58, 15);
            this.AL1.TabIndex = 131;
            this.AL1.Text = "Average";
            // 
            // TB1
            // 
            this.TB1.BackColor = System.Drawing.Color.PeachPuff;
            this.TB1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB1.Location = new System.Drawing.Point(429, 24);
            this.TB1.Name = "TB1";
            this.TB1.Size = new System.Drawing.Size(290, 65);
            this.TB1.TabIndex = 132;
            this.TB1.Text = "";
            // 
            // frmCheckError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.PeachPuff;
            this.ClientSize = new System.Drawing.Size(1332, 549);
            this.Controls.Add(this.TB1);
            this.Controls.Add(this.AL1);
            this.Controls.Add(this.AL2);
            this.Controls.Add(this.A30);
            this.Controls.Add(this.A29);
            this.Controls.Add(this.A28);
            this.Controls.Add(this.A27);
            this.Controls.Add(this.A26);
            this.Controls.Add(this.A25);
            this.Controls.Add(this.A24);
            this.Controls.Add(this.A23);
            this.Controls.Add(this.A22);
            this.Controls.Add(this.A21);
            this.Controls.Add(this.A20);
            this.Controls.Add(this.A19);
            this.Controls.Add(this.A18);
            this.Controls.Add(this.A17);
            this.Controls.Add(this.A16);
            this.Controls.Add(this.A15);
            this.Controls.Add(this.A14);
            this.Controls.Add(this.A13);
            this.Controls.Add(this.A12);
            this.Controls.Add(this.A11);
            this.Controls.Add(this.A10);
            this.Controls.Add(this.A9);
            this.Controls.Add(this.A8);
            this.Controls.Add(this.A7);
            this.Controls.Add(this.A6);
            this.Controls.Add(this.A5);
            this.Controls.Add(this.A4);
            this.Controls.Add(this.A3);
            this.Controls.Add(this.A2);
            this.Controls.Add(this.A1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.T1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.T3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.T2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.N30);
            this.Controls.Add(this.N29);
            this.Controls.Add(this.N28);
            this.Controls.Add(this.N27);
            this.Controls.Add(this.N26);
            this.Controls.Add(this.N25);
            this.Controls.Add(this.N24);
            this.Controls.Add(this.N23);
            this.Controls.Add(this.N22);
            this.Controls.Add(this.N21);
            this.Controls.Add(this.N20);
            this.Controls.Add(this.N19);
            this.Controls.Add(this.N18);
            this.Controls.Add(this.N17);
            this.Controls.Add(this.N16);
            this.Controls.Add(this.S30);
            this.Controls.Add(this.S29);
            this.Controls.Add(this.S28);
            this.Controls.Add(this.S27);
            this.Controls.Add(this.S26);
            this.Controls.Add(this.S25);
            this.Controls.Add(this.S24);
            this.Controls.Add(this.S23);
            this.Controls.Add(this.S22);
            this.Controls.Add(this.S21);
            this.Controls.Add(this.S20);
            this.Controls.Add(this.S19);
            this.Controls.Add(this.S18);
            this.Controls.Add(this.S17);
            this.Controls.Add(this.S16);
            this.Controls.Add(this.N15);
            this.Controls.Add(this.N14);
            this.Controls.Add(this.N13);
            this.Controls.Add(this.N12);
            this.Controls.Add(this.N11);
            this.Controls.Add(this.N10);
            this.Controls.Add(this.N9);
            this.Controls.Add(this.N8);
            this.Controls.Add(this.N7);
            this.Controls.Add(this.N6);
            this.Controls.Add(this.N5);
            this.Controls.Add(this.N4);
            this.Controls.Add(this.N3);
            this.Controls.Add(this.N2);
            this.Controls.Add(this.N1);
            this.Controls.Add(this.S15);
            this.Controls.Add(this.S14);
            this.Controls.Add(this.S13);
            this.Controls.Add(this.S12);
            this.Controls.Add(this.S11);
            this.Controls.Add(this.S10);
            this.Controls.Add(this.S9);
            this.Controls.Add(this.S8);
            this.Controls.Add(this.S7);
            this.Controls.Add(this.S6);
            this.Controls.Add(this.S5);
            this.Controls.Add(this.S4);
            this.Controls.Add(this.S3);
            this.Controls.Add(this.S2);
            this.Controls.Add(this.S1);
            this.Controls.Add(this.L30);
            this.Controls.Add(this.L29);
            this.Controls.Add(this.L28);
            this.Controls.Add(this.L27);
            this.Controls.Add(this.L26);
            this.Controls.Add(this.L25);
            this.Controls.Add(this.L24);
            this.Controls.Add(this.L23);
            this.Controls.Add(this.L22);
            this.Controls.Add(this.L21);
            this.Controls.Add(this.L20);
            this.Controls.Add(this.L19);
            this.Controls.Add(this.L18);
            this.Controls.Add(this.L17);
            this.Controls.Add(this.L16);
            this.Controls.Add(this.L15);
            this.Controls.Add(this.L14);
            this.Controls.Add(this.L13);
            this.Controls.Add(this.L12);
            this.Controls.Add(this.L11);
            this.Controls.Add(this.L10);
            this.Controls.Add(this.L9);
            this.Controls.Add(this.L8);
            this.Controls.Add(this.L7);
            this.Controls.Add(this.L6);
            this.Controls.Add(this.L5);
            this.Controls.Add(this.L4);
            this.Controls.Add(this.L3);
            this.Controls.Add(this.L2);
            this.Controls.Add(this.L1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.R5);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.PapayaWhip;
            this.Name = "frmCheckError";
            this.Text = "Check Margin of Error";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Reruns getit. Because the data was copied only at construction, just the current radio
        /// selection can change the result.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            getit();

        }

        /// <summary>
        /// Closing the form ends its use of the snapshot. Reopening it requires a new instance,
        /// which copies Form1's data again.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This fires both when R5 becomes checked and when it becomes unchecked. getit reads
        /// R5.Checked directly, so it picks the right constants either way.
        /// </summary>
        private void R5_CheckedChanged(object sender, System.EventArgs e)
        {
            getit();
        }

        /// <summary>
        /// Switching buttons raises CheckedChanged on both radio buttons, so getit can run twice.
        /// Both runs read the same R5 state and data, so the second run redraws identical values.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            getit();
        }
    }
}
