/*
 * Edits the whole-number snap zoom value, pre-filled from the static Form1.SNAPVALUE and written
 * back to it. The dialog sets no DialogResult, so the caller learns the outcome only from the
 * field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace SamplePoint
{
    /// <summary>
    /// Asks for the snap zoom value, starting from the current Form1.SNAPVALUE. OK stores the
    /// whole number entered, or -1 when the entry is not one, which the caller rejects.
    /// Cancel leaves SNAPVALUE unchanged.
    /// </summary>
    public class SnapZoom : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSnap;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SnapZoom()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Filled after InitializeComponent so the box shows the current value. Pressing OK
            // without editing writes the same value back.
            txtSnap.Text = Form1.SNAPVALUE.ToString();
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
            this.txtSnap = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Snap zoom value:";
            // 
            // txtSnap
            // 
            this.txtSnap.Location = new System.Drawing.Point(120, 12);
            this.txtSnap.Name = "txtSnap";
            this.txtSnap.Size = new System.Drawing.Size(60, 20);
            this.txtSnap.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(24, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(105, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SnapZoom
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(196, 84);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSnap);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnapZoom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Snap Zoom";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            int value;
            // int.TryParse rejects decimals and blanks, so "2.5" and "" both take the else branch.
            // "-3" parses and is stored, because no range check is made here.
            if (int.TryParse(txtSnap.Text, out value))
            {
                Form1.SNAPVALUE = value;
            }
            else
            {
                // This overwrites the old value, so a bad entry ends differently from Cancel. A
                // typed "-1" gives the same result as a bad entry.
                Form1.SNAPVALUE = -1;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
