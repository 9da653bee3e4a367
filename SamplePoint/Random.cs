/*
 * Collects two numbers and passes them back through the static fields Form1.RandNum and
 * Form1.mindist. Both entries must parse before either is stored. RandNum doubles as the success
 * flag, because any failure leaves it at 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace SamplePoint
{
    /// <summary>
    /// Asks for the number of random points and their minimum distance in image pixels. OK
    /// stores them in Form1.RandNum and Form1.mindist; an entry that is not a number sets
    /// RandNum to 0, which the caller ignores. The point arrays hold at most 200 random points,
    /// so a larger number is cut to 200. Cancel changes nothing.
    /// </summary>
    public class Random : System.Windows.Forms.Form
    {
        /// <summary>
        /// This cap also appears in label1's text, which has to change along with it.
        /// </summary>
        private const int MaxPoints = 200;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.TextBox txtDist;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Random()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.txtDist = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of points (max 200):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Minimum distance (image pixels):";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(200, 12);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(70, 20);
            this.txtNum.TabIndex = 1;
            // 
            // txtDist
            // 
            this.txtDist.Location = new System.Drawing.Point(200, 42);
            this.txtDist.Name = "txtDist";
            this.txtDist.Size = new System.Drawing.Size(70, 20);
            this.txtDist.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(114, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Random
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 114);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtDist);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Random";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Random Points";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            int num;
            double dist;
            // The && means txtDist is parsed only when txtNum parses. A negative count passes
            // TryParse and is kept as it is: "-5" stores -5, since Math.Min limits only the top.
            if (int.TryParse(txtNum.Text, out num) && double.TryParse(txtDist.Text, out dist))
            {
                // "350" gives Math.Min(350, 200) = 200, while "50" stays 50.
                Form1.RandNum = Math.Min(num, MaxPoints);
                Form1.mindist = dist;
            }
            else
            {
                // mindist keeps its previous value on this path.
                Form1.RandNum = 0;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
