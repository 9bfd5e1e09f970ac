/*
 * Fetches the pending script records and marks for the current valuator college from a WCF
 * service, then copies each script's PDF over SFTP and stores the rows in the local database. The
 * Start handler drives a retry loop in a fixed order: call the service, download the files, insert
 * the scripts, total marks, question marks and marks-string tables, then recheck every PDF on
 * disk. Only when no file is missing or unreadable does it report the batch back to the service as
 * copied. All steps share the dal instance and the progress label, bar and grid controls, and each
 * long loop calls Application.DoEvents so the window keeps repainting while running on the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinSCP;
using System.IO;
using System.ServiceModel;
using iTextSharp.text.exceptions;
using iTextSharp.text.pdf;
using Newtonsoft.Json;

namespace OnMarkWin
{
    public class frmDownloadScriptsDataFromServer : Form
    {
        private Button buttonStart;
        private Panel panel1;
        private Label lblCompleted;
        private Label lblStatus;
        private Label lblFileName;
        private ProgressBar progressBar1;
        /// <summary>
        /// Each step rebinds this grid to the table it is working on, so it shows whichever table
        /// was processed last.
        /// </summary>
        private DataGridView dgView;
        /// <summary>
        /// One data-access instance shared by every insert and query method in the form.
        /// </summary>
        Database dal = new Database();
        DataTable dtScripts = null;

        public frmDownloadScriptsDataFromServer()
        {
            InitializeComponent();
        }
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // The button stays disabled for the whole run, so the DoEvents calls in the loops
            // below cannot start a second run.
            buttonStart.Enabled = false;
            // This flag means "did not finish". It is set on a service error, on an empty result,
            // on a download failure and on a bad PDF check. It is cleared only at the top of each
            // attempt, so it ends false only when the loop leaves through the all-files-valid
            // branch.
            Boolean blServiceNotConnected = false;
            lblFileName.Text = "Downloading Scripts Data from Server ..";
            lblFileName.Refresh();

            DataSet ds1 = null;
            blServiceNotConnected = false;

            // Buffer and message limits are raised to the int maximum so that a large DataSet
            // reply fits.
            var b1 = new BasicHttpBinding();
            b1.MaxBufferPoolSize = 2147483647;
            b1.MaxReceivedMessageSize = 2147483647;
            b1.MaxBufferSize = int.MaxValue;
            var remoteAddress1 = new EndpointAddress(System.Configuration.ConfigurationManager.AppSettings["ServiceAddress"]);

            // The channel is created once and reused for every retry and for the final update
            // call.
            ServiceReference2.IService1 proxy = ChannelFactory<ServiceReference2.IService1>.CreateChannel(b1, remoteAddress1);

            while (true)
            {
                blServiceNotConnected = false;
                try
                {
                    // The college id is sent as text. The reply is expected to contain the tables
                    // tbl_scripts, tbl_total_marks, tbl_question_marks, tbl_marks_string and
                    // tbl_scripts_id, which are read below by name.
                    ds1 = proxy.SendScriptDataToClient(clsStaticBookScan.ValuatorCollegeID.ToString());
                }
                catch (Exception ex1)
                {
                    blServiceNotConnected = true;
                    DialogResult result20 = MessageBox.Show("Error while connecting Server : " + ex1.Message.ToString() + " \n\nTry again ?", "Confirmation ?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result20 == DialogResult.Yes)
                    {
                        // Retrying repeats the whole sequence from the service call onward.
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                // An empty script table ends the run as not completed, so no completion message is
                // shown and nothing is reported back.
                if (ds1.Tables["tbl_scripts"].Rows.Count == 0)
                {
                    MessageBox.Show("New Scripts not found.", "Confirmation ?", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    blServiceNotConnected = true;
                    break;
                }

                lblFileName.Text = "Saving Data to Client ..";
                lblFileName.Refresh();

                // Files are fetched before any row is inserted. If the download fails, the retry
                // goes back to the service call without touching the local tables.
                if (!GetClientFilesFromSFTPServer(ds1.Tables["tbl_scripts"]))
                {
                    DialogResult result20 = MessageBox.Show("Error while downloading Files, try again ?", "Confirmation ?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    blServiceNotConnected = true;

                    if (result20 == DialogResult.Yes)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }

                lblFileName.Text = "Inserting Script Data ..";
                lblFileName.Refresh();
                // The insert order is scripts, total marks, question marks, marks string, which
                // follows the parent-to-child chain of the ids the tables reference.
                Insert_tbl_scripts(ds1.Tables["tbl_scripts"]);

                lblFileName.Text = "Inserting Total Marks Data ..";
                lblFileName.Refresh();
                Insert_tbl_total_marks(ds1.Tables["tbl_total_marks"]);

                lblFileName.Text = "Inserting Question Marks Data ..";
                lblFileName.Refresh();

                Insert_tbl_question_marks(ds1.Tables["tbl_question_marks"]);

                lblFileName.Text = "Inserting Marks String ..";
                lblFileName.Refresh();

                Insert_tbl_marks_string(ds1.Tables["tbl_marks_string"]);

                lblFileName.Text = ".";
                lblFileName.Refresh();

                lblStatus.Text = ".";
                lblStatus.Refresh();

                //Update Progress
                progressBar1.Minimum = 0;
                // Setting Maximum to 0 empties the bar before the check pass, which does not
                // update it.
                progressBar1.Maximum = 0;
                progressBar1.Value = 0;
                progressBar1.Refresh();

                // The check covers every script row again, including files that were already on
                // disk and skipped during download.
                var n1 = Check_PDF_Files(ds1.Tables["tbl_scripts"]);
                if (n1 != 0)
                {
                    DialogResult result20 = MessageBox.Show(n1.ToString() + " Files not copied, try again ?", "Confirmation ?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    blServiceNotConnected = true;

                    if (result20 == DialogResult.Yes)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }

                }
                else
                {
                    break;
                }
            }

            // The ds1 null test covers the case where the first service call failed and the user
            // declined a retry. The copied-time update is sent only after every PDF checked out.
            if (ds1 != null && !blServiceNotConnected)
            {
                var s1 = proxy.Update_script_data_copied_by_client_datetime(ds1.Tables["tbl_scripts_id"]);
            }
            
            if (!blServiceNotConnected)
            {
                MessageBox.Show("Completed Successfully");
            }
            buttonStart.Enabled = true;

        }
        /// <summary>
        /// Counts the scripts whose PDF is missing or cannot be opened at mrsi_script_path. For
        /// example, 10 rows with 2 absent files and 1 corrupt file return 3. A result of 0 means
        /// the whole batch is on disk.
        /// </summary>
        private int Check_PDF_Files(DataTable dt1)
        {
            dgView.DataSource = dt1;

            int blPendingStatus = 0;

            for (int n1 = 0; n1 < dt1.Rows.Count; n1++)
            {
                this.Text = "Checking : " + (n1 + 1).ToString() + " / " + dt1.Rows.Count.ToString();

                Application.DoEvents();

                var filePath = dt1.Rows[n1]["mrsi_script_path"].ToString();

                if (System.IO.File.Exists(filePath) == false)
                {
                    blPendingStatus++;
                }
                else
                {
                    if (!IsValidPdf(filePath))
                        blPendingStatus++;
                }


            }

            return blPendingStatus;
        }
        /// <summary>
        /// A file counts as valid when PdfReader can open it. Any exception from the constructor
        /// makes it invalid, whatever its cause. The reader is disposed right away because only the
        /// open test matters.
        /// </summary>
        private Boolean IsValidPdf(string filepath)
        {
            bool ret = true;
            PdfReader pdfReader = null;

            try
            {
                pdfReader = new PdfReader(filepath);
            }      
            catch
            {
                ret = false;
            }
            if (pdfReader != null)
                pdfReader.Dispose();

            return ret;
        }
        /// <summary>
        /// Downloads the PDF for each script row over SFTP with a WinSCP session, checking the
        /// server's fixed host key fingerprint. It returns false at the first failed transfer and
        /// true otherwise, including for an empty table.
        /// </summary>
        private Boolean GetClientFilesFromSFTPServer(DataTable dt1)
        {

            string SFTPServer1 = System.Configuration.ConfigurationManager.AppSettings["SFTPServer"];
            string SFTPUserName1 = System.Configuration.ConfigurationManager.AppSettings["SFTPUserName"];
            string SFTPPassword1 = System.Configuration.ConfigurationManager.AppSettings["SFTPPassword"];

            // Setup session options
            SessionOptions sessionOptions1 = new SessionOptions
            {
                Protocol = Protocol.Sftp,
                HostName = SFTPServer1,
                UserName = SFTPUserName1,
                Password = SFTPPassword1,
                SshHostKeyFingerprint = "ssh-ed25519 255 cnB+U3bA+87MZIMKBk6BUV5lTJ+6U0RHJ4c1zJ/G1yk="
            };


            TransferOptions da1 = new TransferOptions();
            // Binary mode keeps the PDF bytes unchanged in transit.
            da1.TransferMode = WinSCP.TransferMode.Binary;

            TransferOperationResult transferResult;

            // Connect
            Session session1 = new Session();
            // If Open throws, the exception leaves this method, because the catch below guards
            // only the individual transfers.
            session1.Open(sessionOptions1);

            da1.TransferMode = WinSCP.TransferMode.Binary;
            Boolean blResultStatus = true;
            for (var r1 = 0; r1 < dt1.Rows.Count; r1++)
            {
                // The same stored path serves both sides. For example, Scripts\A\1.pdf is fetched
                // from /Scripts/A/1.pdf on the server (see the GetFiles call) and saved to
                // Scripts\A\1.pdf relative to the working directory.
                string remotePath1 = dt1.Rows[r1]["mrsi_script_path"].ToString().Replace("\\", "/");
                string savePath1 = dt1.Rows[r1]["mrsi_script_path"].ToString();
                lblFileName.Text = Path.GetFileNameWithoutExtension(savePath1);
                lblFileName.Refresh();
                lblStatus.Text = (r1 + 1).ToString() + " / " + dt1.Rows.Count.ToString();
                lblStatus.Refresh();

                //Update Progress
                progressBar1.Minimum = 0;
                // Maximum is count minus one so the last row fills the bar. With 5 rows the value
                // steps from 0 to 4, and with 1 row both are 0.
                progressBar1.Maximum = dt1.Rows.Count - 1;
                progressBar1.Value = r1;
                progressBar1.Refresh();

                // An existing file that opens as a PDF is kept, so a retry resumes where it
                // stopped. A damaged file is deleted before it is downloaded again.
                if (System.IO.File.Exists(savePath1) == true)
                {
                    if (IsValidPdf(savePath1))
                        continue;
                    else
                        System.IO.File.Delete(savePath1);
                }


                // On Windows, GetDirectoryName accepts '/' as a separator, so this gives the local
                // folder of savePath1. It is created first so that GetFiles has a destination.
                var filePath1 = Path.GetDirectoryName(remotePath1);

                if (Directory.Exists(filePath1) == false)
                    Directory.CreateDirectory(filePath1);

                this.Text = "Downloading Files to SFTP Server : ";

                try
                {
                    // The remove argument is false, so the server keeps its copy. Check throws if
                    // WinSCP reported any transfer error, which sends control to the catch below.
                    transferResult =
                                      session1.GetFiles("/" + remotePath1, savePath1, false, da1);

                    transferResult.Check();

                    blResultStatus = true;
                }
                catch (Exception ex1)
                {
                    MessageBox.Show("Error while downloading files : " + ex1.Message.ToString());
                    blResultStatus = false;
                    // The loop stops at the first failure, and the false result makes the caller
                    // offer a retry.
                    break;
                }

            }
            session1.Dispose();

            return blResultStatus;

        }
        /// <summary>
        /// Inserts each script row through dal, stamped with the current UserID. The window caption
        /// shows "n / total" as it goes.
        /// </summary>
        private void Insert_tbl_scripts(DataTable dt1)
        {
            dgView.DataSource = dt1;
            for (int n1 = 0; n1 < dt1.Rows.Count; n1++)
            {
                this.Text = "Scripts : " + (n1 + 1).ToString() + " / " + dt1.Rows.Count.ToString();

                Application.DoEvents();
                dal.Insert_tbl_script(dt1.Rows[n1], clsStaticBookScan.UserID);
            }
        }
        /// <summary>
        /// Works the same way as the script insert, for the total-marks rows.
        /// </summary>
        private void Insert_tbl_total_marks(DataTable dt1)
        {
            dgView.DataSource = dt1;
            for (int n1 = 0; n1 < dt1.Rows.Count; n1++)
            {
                this.Text = "Total Marks : " + (n1 + 1).ToString() + " / " + dt1.Rows.Count.ToString();
                Application.DoEvents();
                dal.Insert_tbl_total_marks(dt1.Rows[n1], clsStaticBookScan.UserID);
            }
        }
        /// <summary>
        /// Works the same way as the script insert, for the question-mark rows.
        /// </summary>
        private void Insert_tbl_question_marks(DataTable dt1)
        {
            dgView.DataSource = dt1;
            for (int n1 = 0; n1 < dt1.Rows.Count; n1++)
            {
                this.Text = "Question Marks : " + (n1 + 1).ToString() + " / " + dt1.Rows.Count.ToString();
                Application.DoEvents();
                dal.Insert_tbl_question_marks(dt1.Rows[n1], clsStaticBookScan.UserID);
            }
        }
        /// <summary>
        /// Works the same way as the script insert, for the marks-string rows.
        /// </summary>
        private void Insert_tbl_marks_string(DataTable dt1)
        {
            dgView.DataSource = dt1;
            for (int n1 = 0; n1 < dt1.Rows.Count; n1++)
            {
                this.Text = "Marks String : " + (n1 + 1).ToString() + " / " + dt1.Rows.Count.ToString();
                Application.DoEvents();
                dal.Insert_tbl_marks_string(dt1.Rows[n1], clsStaticBookScan.UserID);

            }
        }
        /// <summary>
        /// Builds a DataSet of the scripts that have no client-copied time yet for the given
        /// valuation center, plus their total marks and question marks, each ordered by its info
        /// id. The id is parsed as a long and rewritten before it is put into the SQL, so only
        /// digits reach the query, and text that does not parse, such as "12a", becomes 0.
        /// </summary>
        public DataSet SendScriptDataToClient(string EValCenterID)
        {
            long centerId;
            if (!long.TryParse(EValCenterID, out centerId))
                centerId = 0;
            EValCenterID = centerId.ToString();

            DataSet ds1 = new DataSet();

            DataTable dtbl_scripts = dal.GetDataTable(
                "select * from tbl_scripts where mrsi_valuation_center_info_id=" + EValCenterID +
                " and mrsi_script_data_copied_by_client_datetime is null order by mrsi_info_id");
            dtbl_scripts.TableName = "tbl_scripts";
            ds1.Tables.Add(dtbl_scripts);


            DataTable dtbl_total_marks = dal.GetDataTable(
                "select * from tbl_total_marks where mtmi_script_info_id in (" +
                "select mrsi_info_id from tbl_scripts where mrsi_valuation_center_info_id=" + EValCenterID +
                " and mrsi_script_data_copied_by_client_datetime is null) order by mtmi_info_id");
            dtbl_total_marks.TableName = "tbl_total_marks";
            ds1.Tables.Add(dtbl_total_marks);

            // Question marks are matched through vw_tbl_scripts, which links mtmi_info_id values
            // to script rows with the same center and copied-time filter.
            DataTable dtbl_question_marks = dal.GetDataTable("SELECT * FROM tbl_question_marks WHERE " +
                "mqmi_total_marks_info_id IN (" +
                "SELECT mtmi_info_id FROM vw_tbl_scripts WHERE mrsi_valuation_center_info_id=" + EValCenterID +
                " AND mrsi_script_data_copied_by_client_datetime IS NULL) ORDER BY mqmi_info_id");

            dtbl_question_marks.TableName = "tbl_question_marks";
            ds1.Tables.Add(dtbl_question_marks);

            return ds1;
        }

        private void frmEvalAllot_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the grid row by row from the date-wise summary view. The first column is a
        /// two-digit serial number: row 0 shows "01", row 9 shows "10", and row 99 shows "100".
        /// </summary>
        private void LoadGrid()
        {
            DataTable dt1 = dal.GetDataTable("select * from vw_win_valuvateddatewisesummary order by date(ValuvatedDate)");

            // Existing rows are cleared first so the grid never holds rows from an earlier load.
            dgView.Rows.Clear();
            for (int n2 = 0; n2 < dt1.Rows.Count; n2++)
            {

                dgView.Rows.Add(new object[]
                {
                        (n2+1).ToString("D2"),
                        dt1.Rows[n2]["ValuvatedDate"].ToString(),
                        dt1.Rows[n2]["CompletedCount"].ToString(),
                        dt1.Rows[n2]["EscalatedCount"].ToString(),
                        dt1.Rows[n2]["PendingCount"].ToString(),
                        dt1.Rows[n2]["UploadedCount"].ToString()

                });
            }
            dgView.Refresh();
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
            // Only the designer container is disposed here. Controls added to the form are
            // disposed by the base class.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.dgView.AllowUserToOrderColumns = true;
            this.dgView.AllowUserToResizeColumns = false;
            this.dgView.AllowUserToResizeRows = false;
            this.dgView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgView.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgView.EnableHeadersVisualStyles = false;
            this.dgView.Location = new System.Drawing.Point(21, 160);
            this.dgView.Margin = new System.Windows.Forms.Padding(0);
            this.dgView.Name = "dgView";
            this.dgView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgView.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgView.RowHeadersVisible = false;
            this.dgView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgView.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.dgView.RowTemplate.Height = 35;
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
            this.lblCompleted.AutoSize = false;
            this.lblCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompleted.ForeColor = System.Drawing.Color.DarkCyan;
            this.lblCompleted.Location = new System.Drawing.Point(12, 9);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(750, 39);
            this.lblCompleted.TabIndex = 4;
            this.lblCompleted.Text = "Download Scripts Data from Server";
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
            // frmDownloadScriptsDataFromServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(781, 474);
            this.Controls.Add(this.lblCompleted);
            this.Controls.Add(this.panel1);
            this.Name = "frmDownloadScriptsDataFromServer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download Scripts Data from Server";
            this.Load += new System.EventHandler(this.frmEvalAllot_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
