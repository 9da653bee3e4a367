using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace SamplePoint
{
    /// <summary>
    /// Editor for a custom button file. Each of the 30 rows gives the name, description and
    /// shortcut key of class button 1 to 30. Save writes the rows to a .btn file in the format
    /// doLoadBTN reads and leaves its path in Form1.LOADTHISFILE. Cancel sets nothing.
    /// </summary>
    public class CustomBtn : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvButtons;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShortCut;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CustomBtn()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            dgvButtons.Rows.Add(30);
            for (int i = 0; i < 30; i++)
            {
                dgvButtons.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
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
            this.dgvButtons = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShortCut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvButtons)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(420, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "One row per class button. Empty rows hide their button. Y and N are not allowed as shortcuts.";
            // 
            // dgvButtons
            // 
            this.dgvButtons.AllowUserToAddRows = false;
            this.dgvButtons.AllowUserToDeleteRows = false;
            this.dgvButtons.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvButtons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvButtons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colDescription,
            this.colShortCut});
            this.dgvButtons.Location = new System.Drawing.Point(12, 30);
            this.dgvButtons.Name = "dgvButtons";
            this.dgvButtons.RowHeadersWidth = 50;
            this.dgvButtons.Size = new System.Drawing.Size(760, 690);
            this.dgvButtons.TabIndex = 1;
            // 
            // colName
            // 
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.FillWeight = 20F;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescription.FillWeight = 70F;
            // 
            // colShortCut
            // 
            this.colShortCut.HeaderText = "ShortCut";
            this.colShortCut.MaxInputLength = 1;
            this.colShortCut.Name = "colShortCut";
            this.colShortCut.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colShortCut.FillWeight = 10F;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(616, 730);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(697, 730);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CustomBtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 764);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvButtons);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomBtn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Custom Buttons";
            ((System.ComponentModel.ISupportInitialize)(this.dgvButtons)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Writes one line per row: "name, description ShortCut =k". doLoadBTN takes the name up
        /// to the first comma, the description from two characters past it up to "ShortCut =",
        /// and the first character after "ShortCut =" as the key. So the comma is written
        /// whenever a description or a key follows the name, only one key character is written
        /// (MaxInputLength is not applied by Mono's grid), and a row without a name is an empty
        /// line, which hides that button.
        /// </summary>
        public void WriteBtnFile(string fileName)
        {
            dgvButtons.EndEdit();
            StreamWriter sw = new StreamWriter(fileName);
            foreach (DataGridViewRow row in dgvButtons.Rows)
            {
                string name = Convert.ToString(row.Cells[0].Value);
                string des = Convert.ToString(row.Cells[1].Value);
                string sc = Convert.ToString(row.Cells[2].Value);
                string line = "";
                if (name != "")
                {
                    line = name;
                    if (des != "")
                    {
                        line += ", " + des;
                    }
                    if (sc != "")
                    {
                        if (des == "")
                        {
                            line += ",";
                        }
                        line += " ShortCut =" + sc.Substring(0, 1);
                    }
                }
                sw.WriteLine(line);
            }
            sw.Close();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Custom Button Files (*.btn)|*.btn";
            if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            WriteBtnFile(sfd.FileName);
            Form1.LOADTHISFILE = sfd.FileName;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
