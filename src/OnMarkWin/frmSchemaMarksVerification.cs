/*
 * On opening, lists the rows of tbl_schema_marks_chk where any of the question marks q1 to q9 is
 * above its matching maximum, with a count of such scripts. The filter is built in code and run as
 * a single query.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace OnMarkWin
{
    public class frmSchemaMarksVerification : Form
    {
        private Label lblCompleted;
        private Label lblStatus;
        private DataGridView dgView;
        Database dal = new Database();

        public frmSchemaMarksVerification()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Lists the scripts of tbl_schema_marks_chk in which a question's marks exceed that
        /// question's maximum, compared as numbers.
        /// </summary>
        private void frmSchemaMarksVerification_Load(object sender, EventArgs e)
        {
            string strWhere = "";
            // Builds nine comparisons joined by OR, such as CAST(q1 AS DECIMAL(10,2))>CAST(q1max
            // AS DECIMAL(10,2)) OR CAST(q2 ..., with no leading OR on the first. Casting avoids
            // text order, where "9" sorts above "10". A question column beyond q9 needs the loop
            // bound raised.
            for (int n1 = 1; n1 <= 9; n1++)
                strWhere += (n1 == 1 ? "" : " OR ") + "CAST(q" + n1.ToString() + " AS DECIMAL(10,2))>CAST(q" + n1.ToString() + "max AS DECIMAL(10,2))";
            DataTable dt1 = dal.GetDataTable("SELECT * FROM tbl_schema_marks_chk WHERE " + strWhere + " ORDER BY totalmarksid");
            dgView.DataSource = dt1;
            // Each row is one script, so a script with several excess questions is counted once.
            lblStatus.Text = dt1.Rows.Count.ToString() + " scripts have marks above the maximum";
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
            this.dgView = new System.Windows.Forms.DataGridView();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblCompleted = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.SuspendLayout();
            // 
            // dgView
            // 
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgView.Location = new System.Drawing.Point(12, 90);
            this.dgView.Name = "dgView";
            this.dgView.ReadOnly = true;
            this.dgView.RowHeadersVisible = false;
            this.dgView.Size = new System.Drawing.Size(755, 372);
            this.dgView.TabIndex = 63;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 56);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(755, 24);
            this.lblStatus.TabIndex = 62;
            this.lblStatus.Text = ".";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompleted
            // 
            this.lblCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompleted.ForeColor = System.Drawing.Color.DarkCyan;
            this.lblCompleted.Location = new System.Drawing.Point(12, 9);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(755, 39);
            this.lblCompleted.TabIndex = 4;
            this.lblCompleted.Text = "Check the Schema Marks";
            this.lblCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmSchemaMarksVerification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(781, 474);
            this.Controls.Add(this.lblCompleted);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dgView);
            this.Name = "frmSchemaMarksVerification";
            this.Text = "Check the Schema Marks";
            this.Load += new System.EventHandler(this.frmSchemaMarksVerification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
