/*
 * Rewrites mrsi_script_path in tbl_scripts for each script whose barcode appears in mastertable,
 * when Start is pressed. The matching rows are shown in the grid. For each row, the new path is
 * built from dal.path and the barcode, stored in the grid's row, then written back by
 * mrsi_info_id. The title, status label and progress bar show the position, and Start stays
 * disabled until the run ends.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace OnMarkWin
{
    public class frmUpdateScriptPath : Form
    {
        private Button buttonStart;
        private Panel panel1;
        private Label lblCompleted;
        private Label lblStatus;
        private Label lblFileName;
        private ProgressBar progressBar1;
        private DataGridView dgView;
        /// <summary>
        /// One Database instance serves the select, the path lookups and every update.
        /// </summary>
        Database dal = new Database();

        public frmUpdateScriptPath()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilds the path of every script whose barcode has a master row, as
        /// Batch\UniversityCode\ExamSeries\SubjectCode_QPCode\Barcode.pdf.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Disabled first, as Application.DoEvents in the loop would otherwise accept a second
            // click.
            buttonStart.Enabled = false;
            // Scripts without a master row are left unchanged.
            DataTable dt1 = dal.GetDataTable("SELECT mrsi_info_id,mrsi_barcode,mrsi_script_path FROM tbl_scripts WHERE mrsi_barcode IN (SELECT Barcode FROM mastertable) ORDER BY mrsi_info_id");
            dgView.DataSource = dt1;
            if (dt1.Rows.Count == 0)
            {
                lblFileName.Text = "No scripts to update.";
                MessageBox.Show("No scripts to update.");
                buttonStart.Enabled = true;
                return;
            }

            progressBar1.Minimum = 0;
            progressBar1.Maximum = dt1.Rows.Count;
            for (int n1 = 0; n1 < dt1.Rows.Count; n1++)
            {
                this.Text = (n1 + 1).ToString() + " / " + dt1.Rows.Count.ToString();
                lblStatus.Text = this.Text;
                string barcode = dt1.Rows[n1]["mrsi_barcode"].ToString();
                lblFileName.Text = barcode;
                progressBar1.Value = n1 + 1;
                Application.DoEvents();
                // Setting the DataRow first also updates the grid. If dal.path returns
                // B1\U01\S1\SUB_QP\ for barcode 123456, the path becomes
                // B1\U01\S1\SUB_QP\123456.pdf.
                dt1.Rows[n1]["mrsi_script_path"] = dal.path(barcode) + barcode + ".pdf";
                // Writes the new path, read back from the DataRow set above, to the tbl_scripts
                // row whose mrsi_info_id matches.
                dal.updatevalue(dt1.Rows[n1]["mrsi_script_path"].ToString(), "tbl_scripts", "mrsi_script_path", "mrsi_info_id", dt1.Rows[n1]["mrsi_info_id"].ToString());
            }
            lblFileName.Text = "Completed Successfully";
            MessageBox.Show("Completed Successfully");
            buttonStart.Enabled = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgView = new System.Windows.Forms.DataGridView();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblCompleted = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.dgView);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.lblFileName);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.buttonStart);
            this.panel1.Location = new System.Drawing.Point(12, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(755, 401);
            this.panel1.TabIndex = 3;
            // 
            // dgView
            // 
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgView.Location = new System.Drawing.Point(21, 160);
            this.dgView.Name = "dgView";
            this.dgView.ReadOnly = true;
            this.dgView.RowHeadersVisible = false;
            this.dgView.Size = new System.Drawing.Size(711, 223);
            this.dgView.TabIndex = 63;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(304, 127);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(144, 24);
            this.lblStatus.TabIndex = 62;
            this.lblStatus.Text = ".";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(17, 85);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(10, 13);
            this.lblFileName.TabIndex = 61;
            this.lblFileName.Text = ".";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 101);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(712, 23);
            this.progressBar1.TabIndex = 60;
            // 
            // lblCompleted
            // 
            this.lblCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompleted.ForeColor = System.Drawing.Color.DarkCyan;
            this.lblCompleted.Location = new System.Drawing.Point(12, 9);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(750, 39);
            this.lblCompleted.TabIndex = 4;
            this.lblCompleted.Text = "Update Script Path";
            this.lblCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(307, 37);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(141, 35);
            this.buttonStart.TabIndex = 2;
            this.buttonStart.Text = "&Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // frmUpdateScriptPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(781, 474);
            this.Controls.Add(this.lblCompleted);
            this.Controls.Add(this.panel1);
            this.Name = "frmUpdateScriptPath";
            this.Text = "Update Script Path";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
