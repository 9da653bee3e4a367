/*
 * Shows text passed in through the static Form1.errorMsg. The constructor copies that text once
 * into a read-only rich text box, so later changes to errorMsg do not reach a window that is
 * already open. Close or Escape dismisses it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace SamplePoint
{
    /// <summary>
    /// Modeless window listing the button definitions that menuItem13_Click puts in
    /// Form1.errorMsg, one tab-separated line per button. The text is read-only.
    /// </summary>
    public class Display : System.Windows.Forms.Form
    {
        private System.Windows.Forms.RichTextBox txtDisplay;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Display()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This has to follow InitializeComponent, because txtDisplay is null before that call.
            // It replaces the empty Text the designer sets.
            txtDisplay.Text = Form1.errorMsg;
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
            this.txtDisplay = new System.Windows.Forms.RichTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDisplay
            // 
            this.txtDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDisplay.Location = new System.Drawing.Point(12, 12);
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            this.txtDisplay.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtDisplay.Size = new System.Drawing.Size(676, 407);
            this.txtDisplay.TabIndex = 0;
            this.txtDisplay.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(613, 429);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Display
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(700, 464);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtDisplay);
            this.Name = "Display";
            this.Text = "Button Definitions";
            this.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Escape also ends up here, because CancelButton is set to btnClose.
            this.Close();
        }
    }
}
