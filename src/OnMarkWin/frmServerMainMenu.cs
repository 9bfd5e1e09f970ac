/*
 * An admin dashboard window for server-side work on answer scripts, valuators and marks. Buttons
 * in the left panel do one of three things: show a child form inside panel6 through LoadForm, open
 * a separate window, or run a batch job against the database through the shared dal instance. Each
 * batch job follows the same pattern. It fetches a work list, then loops over it while showing "n
 * / total" in the window title and calling Application.DoEvents so the window repaints. It then
 * runs per-row queries or web API calls and ends with a completion message box. The marks-parking
 * job parses each stored marks string into per-question totals, asks CalcAllMarks for
 * best-of-section totals where a question has no counted marks, and writes the q1..q9 columns
 * back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace OnMarkWin
{
    /// <summary>
    /// Main menu form. Its layout, and the wiring of every button to its handler, is set up in
    /// InitializeComponent.
    /// </summary>
    public class frmServerMainMenu : Form
    {

        private PictureBox pictureBox2;
        private Button buttonLogout;
        private Label lblUserName;
        private Button buttonImportScript;
        private Panel panel6;
        private Button buttonEvalCenterAllotment;
        private Label label3;
        private Panel panel1;
        private Button buttonNAScripts;
        private Button button2;
        private Button button3;
        private Button buttonUpdateScriptPath;
        private Button buttonAllotSMS;
        private Button buttonAllotEmail;
        private Button buttonSchemaVerification;
        private Panel panelLeftSide;
        private Label label1;
        private Button buttonMarksString;
        private Button buttonCheckSchemaMarks;
        private Button buttonUpdateMarksParking;

        /// <summary>
        /// Single data-access object shared by every handler. All SQL in this form goes through its
        /// GetDataTable and ExecuteQuery.
        /// </summary>
        Database dal = new Database();

        public string UserRole = "";

        private System.ComponentModel.IContainer components = null;

        public frmServerMainMenu()
        {
            InitializeComponent();       
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent. Puts the logged-in name from
        /// clsStaticBookScan into the header label.
        /// </summary>
        private void frmDashboard_Load(object sender, EventArgs e)
        {
            lblUserName.Text = "Welcome : " + clsStaticBookScan.UserName;
        }

        /// <summary>
        /// Wired to buttonImportScript, whose caption is "Generate Scripts".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            LoadForm("ImportScripts");
        }

        private void buttonDashboard_Click(object sender, EventArgs e)
        {
            LoadForm("Dashboard");
        }

        private void buttonEvalCenterAllotment_Click(object sender, EventArgs e)
        {
            LoadForm("EvalCenterAllotment");
        }
        /// <summary>
        /// Hosts one child form at a time inside panel6 and sets the header title in label1. Every
        /// case repeats the same steps: create the form, make it non-top-level and borderless,
        /// clear panel6, add the form and show it. A name that matches no case does nothing, so the
        /// panel and title stay as they were.
        /// </summary>
        private void LoadForm(string FormName)
        {
            switch (FormName)
            {
                case "ImportScripts":
                    // label1 sits in the header panel next to "Admin Dashboard" and names
                    // whichever form is currently hosted.
                    label1.Text= "Generate Scripts for Valuation";
                    frmImportMasterTable frmData = new frmImportMasterTable();
                    // A Form must have TopLevel set to false before it can be added to another
                    // control's Controls collection; WinForms refuses to add a top-level form.
                    frmData.TopLevel = false;
                    frmData.Parent = panel6;
                    frmData.FormBorderStyle = FormBorderStyle.None;
                    // Removing the previous child keeps only one hosted form in panel6 at a time.
                    panel6.Controls.Clear();
                    panel6.Controls.Add(frmData);
                    frmData.Left = 0;
                    frmData.Show();
                    break;

                case "EvalCenterAllotment":
                    label1.Text = "Generate Valuation Sequence";
                    frmEvalSequence frmJEAllotmentHistory = new frmEvalSequence();
                    frmJEAllotmentHistory.TopLevel = false;
                    frmJEAllotmentHistory.Parent = panel6;
                    frmJEAllotmentHistory.FormBorderStyle = FormBorderStyle.None;
                    panel6.Controls.Clear();
                    panel6.Controls.Add(frmJEAllotmentHistory);
                    frmJEAllotmentHistory.Left = 0;
                    frmJEAllotmentHistory.Show();
                    break;

                case "NAScripts":
                    label1.Text = "Generate Scripts for NA Valuation";
                    frmNAValGen frmNAGen = new frmNAValGen();
                    frmNAGen.TopLevel = false;
                    frmNAGen.Parent = panel6;
                    frmNAGen.FormBorderStyle = FormBorderStyle.None;
                    panel6.Controls.Clear();
                    panel6.Controls.Add(frmNAGen);
                    frmNAGen.Left = 0;
                    frmNAGen.Show();
                    break;

                case "LEVScripts":
                    label1.Text = "Generate Scripts for LEV Valuation";
                    frmLEVGen frmLEVGen = new frmLEVGen();
                    frmLEVGen.TopLevel = false;
                    frmLEVGen.Parent = panel6;
                    frmLEVGen.FormBorderStyle = FormBorderStyle.None;
                    panel6.Controls.Clear();
                    panel6.Controls.Add(frmLEVGen);
                    frmLEVGen.Left = 0;
                    frmLEVGen.Show();
                    break;

                case "NALEVScripts":
                    label1.Text = "Generate Scripts for NA and LEV Valuation";
                    frmNALEVCheck frmnalevchk = new frmNALEVCheck();
                    frmnalevchk.TopLevel = false;
                    frmnalevchk.Parent = panel6;
                    frmnalevchk.FormBorderStyle = FormBorderStyle.None;
                    panel6.Controls.Clear();
                    panel6.Controls.Add(frmnalevchk);
                    frmnalevchk.Left = 0;
                    frmnalevchk.Show();
                    break;
                // Same embedding steps as above, applied to the script-path update form.
                case "UpdateScriptPath":
                    label1.Text = "Update Script Path";
                    frmUpdateScriptPath frmusp = new frmUpdateScriptPath();
                    frmusp.TopLevel = false;
                    frmusp.Parent = panel6;
                    frmusp.FormBorderStyle = FormBorderStyle.None;
                    panel6.Controls.Clear();
                    panel6.Controls.Add(frmusp);
                    frmusp.Left = 0;
                    frmusp.Show();
                    break;
                // Same embedding steps, applied to the schema-marks verification form; reached
                // from buttonCheckSchemaMarks.
                case "CheckSchemaMarks":
                    label1.Text = "Check the Schema Marks";
                    frmSchemaMarksVerification frmsmv = new frmSchemaMarksVerification();
                    frmsmv.TopLevel = false;
                    frmsmv.Parent = panel6;
                    frmsmv.FormBorderStyle = FormBorderStyle.None;
                    panel6.Controls.Clear();
                    panel6.Controls.Add(frmsmv);
                    frmsmv.Left = 0;
                    frmsmv.Show();
                    break;
            }
        }

        /// <summary>
        /// The button's caption is "Exit". Application.Exit closes every open form and ends the
        /// program.
        /// </summary>
        private void buttonLogout_Click(object sender, EventArgs e)
        {
            Application.Exit(); 
        }

        /// <summary>
        /// This button is hidden, and its caption is "NA &amp;&amp; LEV Verification". It loads the
        /// NALEVScripts case, not the NAScripts case.
        /// </summary>
        private void buttonNAScripts_Click(object sender, EventArgs e)
        {
            LoadForm("NALEVScripts");
        }

        /// <summary>
        /// Handler for the hidden "LEV Scripts" button.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            LoadForm("LEVScripts");
        }

        /// <summary>
        /// Opens the download form as its own non-modal window instead of hosting it in panel6.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            new frmDownloadScriptsDataFromServer().Show();
        }

        private void buttonUpdateScriptPath_Click(object sender, EventArgs e)
        {
            LoadForm("UpdateScriptPath");
        }

        /// <summary>
        /// Sends allotment SMS through the web API, one valuator-subject row at a time. The list
        /// holds allocated rows in programme MR that have a non-zero daily maximum and an allot
        /// date, and whose subject already has a tbl_total_marks row. The list does not filter on
        /// mvsi_sms_sent_datetime, so running it again resends to every matching row.
        /// </summary>
        private async void buttonAllotSMS_Click(object sender, EventArgs e)
        {
            DataTable dtTemp1 = dal.GetDataTable("SELECT * FROM vw_Valuator_Allocated WHERE msbi_programme IN ('MR') AND mvsi_max_per_day<>0 AND IFNULL(mvsi_allot_date,'')<>''  AND mvsi_subject_info_id IN (SELECT DISTINCT mtmi_subject_info_id FROM tbl_total_marks)");
            for (int i = 0; i < dtTemp1.Rows.Count; i++)
            {
                // Progress is shown in the window title, for example "3 / 120". DoEvents lets the
                // title repaint between rows.
                Text = (i + 1).ToString() + " / " + dtTemp1.Rows.Count.ToString();
                Application.DoEvents();
                // Each row is reloaded on its own by mvsi_info_id, so the API receives a one-row
                // table for a single allotment.
                DataTable dtTemp = dal.GetDataTable("select * from vw_valuator_allocated where mvsi_info_id=" + dtTemp1.Rows[i]["mvsi_info_id"].ToString() + "");
                dtTemp.TableName = "test";
                // Awaiting here hands control back to the UI thread while the request is in
                // flight. The rows are still processed strictly one after another.
                DataTable dtFinal = await Database.CallWebAPI("OnMarkWinEVal/SendAllottedSMS", dtTemp);
                // The reply's first cell decides success. Any value other than "Error" counts as
                // sent. A reply with no rows makes Rows[0] throw, and the exception escapes this
                // async void handler.
                if (dtFinal.Rows[0][0].ToString() != "Error")
                {
                    // The timestamp is written in the yyyy-MM-dd HH:mm:ss form that MySQL reads.
                    dal.ExecuteQuery("update tbl_valuator_subjects set mvsi_sms_sent_datetime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where mvsi_info_id=" + dtTemp1.Rows[i]["mvsi_info_id"].ToString() + "");
                }
            }
            MessageBox.Show("Completed Successfully");
        }

        /// <summary>
        /// Same flow as the SMS handler, with the same selection. It calls the e-mail endpoint and
        /// stamps the e-mail column instead.
        /// </summary>
        private async void buttonAllotEmail_Click(object sender, EventArgs e)
        {
            DataTable dtTemp1 = dal.GetDataTable("SELECT * FROM vw_Valuator_Allocated WHERE msbi_programme IN ('MR') AND mvsi_max_per_day<>0 AND IFNULL(mvsi_allot_date,'')<>''  AND mvsi_subject_info_id IN (SELECT DISTINCT mtmi_subject_info_id FROM tbl_total_marks)");
            for (int i = 0; i < dtTemp1.Rows.Count; i++)
            {
                Text = (i + 1).ToString() + " / " + dtTemp1.Rows.Count.ToString();
                Application.DoEvents();
                DataTable dtTemp = dal.GetDataTable("select * from vw_valuator_allocated where mvsi_info_id=" + dtTemp1.Rows[i]["mvsi_info_id"].ToString() + "");
                dtTemp.TableName = "test";
                DataTable dtFinal = await Database.CallWebAPI("OnMarkWinEVal/SendAllottedEmail", dtTemp);
                if (dtFinal.Rows[0][0].ToString() != "Error")
                {
                    dal.ExecuteQuery("update tbl_valuator_subjects set mvsi_email_sent_datetime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where mvsi_info_id=" + dtTemp1.Rows[i]["mvsi_info_id"].ToString() + "");
                }
            }
            MessageBox.Show("Completed Successfully");
        }
           
        /// <summary>
        /// Opens schema verification as a separate window rather than inside panel6.
        /// </summary>
        private void buttonSchemaVerification_Click(object sender, EventArgs e)
        {
            frmSchemaVerification frmschemaverify = new frmSchemaVerification();
            frmschemaverify.Show();
        }

        /// <summary>
        /// Fills in missing question marks. The outer query lists each tbl_total_marks id with
        /// status '1' that still has question rows with a question id but no marks. For each of
        /// those rows, the stored procedure is asked for that question's mark, and the row is
        /// updated when the procedure returns anything. This button is hidden in
        /// InitializeComponent.
        /// </summary>
        private void buttonMarksString_Click(object sender, EventArgs e)
        {
            DataTable dtTransactionID = dal.GetDataTable("SELECT mqmi_total_marks_info_id,COUNT(*) cnt FROM tbl_question_marks WHERE IFNULL(mqmi_marks,'')='' AND mqmi_total_marks_info_id IN (SELECT mtmi_info_id FROM tbl_total_marks WHERE mtmi_status = '1') AND IFNULL(mqmi_mssi_qid, '') <> '' GROUP BY mqmi_total_marks_info_id ORDER BY mqmi_total_marks_info_id");
            for (int i = 0; i < dtTransactionID.Rows.Count; i++)
            {
                Text = (i + 1).ToString() + " / " + dtTransactionID.Rows.Count.ToString();
                Application.DoEvents();

                DataTable dt = dal.GetDataTable("SELECT mqmi_info_id,mqmi_total_marks_info_id,mqmi_mssi_qid,mqmi_marks FROM tbl_question_marks WHERE IFNULL(mqmi_mssi_qid,'')<>'' AND IFNULL(mqmi_marks,'')='' AND mqmi_total_marks_info_id=" + dtTransactionID.Rows[i]["mqmi_total_marks_info_id"].ToString());
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Both arguments are escaped with MySqlHelper.EscapeString and sent as quoted
                    // strings.
                    DataTable dtResult = dal.GetDataTable("call usp_win_check_marks_from_marksstring ('" + MySqlHelper.EscapeString(dt.Rows[j]["mqmi_total_marks_info_id"].ToString()) + "','" + MySqlHelper.EscapeString(dt.Rows[j]["mqmi_mssi_qid"].ToString()) + "')");
                    // An empty result leaves the mark blank, so that row is picked up again on the
                    // next run.
                    if (dtResult.Rows.Count != 0)
                    {
                        // qdate is written to both the created and the modified date, because
                        // placeholder {1} appears twice.
                        string UpdQry = string.Format("update tbl_question_marks set mqmi_marks ='{0}',mqmi_created_dt='{1}',mqmi_modified_dt='{1}' where mqmi_mssi_qid='{2}' and mqmi_total_marks_info_id='{3}'", MySqlHelper.EscapeString(dtResult.Rows[0]["qmarks"].ToString()), MySqlHelper.EscapeString(dtResult.Rows[0]["qdate"].ToString()), MySqlHelper.EscapeString(dt.Rows[j]["mqmi_mssi_qid"].ToString()), MySqlHelper.EscapeString(dt.Rows[j]["mqmi_total_marks_info_id"].ToString()));
                        dal.ExecuteQuery(UpdQry);
                    }
                }
            }
            MessageBox.Show("Completed Successfully");
        }

        private void buttonCheckSchemaMarks_Click(object sender, EventArgs e)
        {
            LoadForm("CheckSchemaMarks");
        }

        /// <summary>
        /// Rebuilds the per-question columns of tbl_schema_marks_chk from each row's marks string,
        /// taking at most 50000 rows with status '1' per run. Only the columns of questions present
        /// in the string get written. A row with no question 1 therefore keeps q1s empty and is
        /// selected again next time.
        /// </summary>
        private void buttonUpdateMarksParking_Click(object sender, EventArgs e)
        {
            DataTable dt = dal.GetDataTable("SELECT totalmarksid,marksstring FROM tbl_schema_marks_chk WHERE ifnull(mtmi_status,'')='1' and ifnull(q1s,'')='' order by totalmarksid limit 50000");

            // The auto-increment ID starts at 1 and steps by 1, so rows added with a null ID are
            // numbered 1, 2, 3 and so on.
            DataColumn workCol = new DataColumn();
            workCol.DataType = System.Type.GetType("System.Int32");
            workCol.ColumnName = "ID";
            workCol.AutoIncrement = true;
            workCol.AutoIncrementSeed = 1;
            workCol.AutoIncrementStep = 1;
            // dtQs holds one row per marks-string entry. The columns follow the entry's '@' fields
            // in order, then Marks1. Added1 is never given a value and stays DBNull.
            DataTable dtQs = new DataTable();
            dtQs.Rows.Clear();
            dtQs.Columns.Clear();
            dtQs.Columns.Add(workCol);
            dtQs.Columns.Add("SectionID", typeof(int));
            dtQs.Columns.Add("SectionName", typeof(string));
            dtQs.Columns.Add("QID", typeof(int));
            dtQs.Columns.Add("QNo", typeof(string));
            dtQs.Columns.Add("MaxMarks", typeof(decimal));
            dtQs.Columns.Add("Marks", typeof(string));
            dtQs.Columns.Add("Added", typeof(string));
            dtQs.Columns.Add("Marks1", typeof(decimal));
            dtQs.Columns.Add("Added1", typeof(string));


            // These are per-question buckets keyed by the first digit, 1 to 9, of the question
            // number. q is the sum of counted marks, qs becomes "Y" once any mark is counted,
            // qData becomes "Y" once the question appears at all, and qmax sums the maximum marks.
            decimal q1 = 0.00m, q2 = 0.00m, q3 = 0.00m, q4 = 0.00m, q5 = 0.00m, q6 = 0.00m, q7 = 0.00m, q8 = 0.00m, q9 = 0.00m;
            string q1s = "N", q2s = "N", q3s = "N", q4s = "N", q5s = "N", q6s = "N", q7s = "N", q8s = "N", q9s = "N";

            string q1Data = "", q2Data = "", q3Data = "", q4Data = "", q5Data = "", q6Data = "", q7Data = "", q8Data = "", q9Data = "";

            decimal q1max = 0.00m, q2max = 0.00m, q3max = 0.00m, q4max = 0.00m, q5max = 0.00m, q6max = 0.00m, q7max = 0.00m, q8max = 0.00m, q9max = 0.00m;


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Text = (i + 1).ToString() + " / " + dt.Rows.Count.ToString();
                Application.DoEvents();

                string transactionid = dt.Rows[i]["totalmarksid"].ToString();
                string marksstr = dt.Rows[i]["marksstring"].ToString();

                // The buckets are declared outside the loop, so they must be reset for every table
                // row or totals would carry over from the previous row.
                q1 = 0.00m; q2 = 0.00m; q3 = 0.00m; q4 = 0.00m; q5 = 0.00m; q6 = 0.00m; q7 = 0.00m; q8 = 0.00m; q9 = 0.00m;
                q1s = "N"; q2s = "N"; q3s = "N"; q4s = "N"; q5s = "N"; q6s = "N"; q7s = "N"; q8s = "N"; q9s = "N";
                q1Data = ""; q2Data = ""; q3Data = ""; q4Data = ""; q5Data = ""; q6Data = ""; q7Data = ""; q8Data = ""; q9Data = "";

                q1max = 0.00m; q2max = 0.00m; q3max = 0.00m; q4max = 0.00m; q5max = 0.00m; q6max = 0.00m; q7max = 0.00m; q8max = 0.00m; q9max = 0.00m;


                dtQs.Rows.Clear();
                // Entries are separated by commas and fields by '@'. Each entry needs at least
                // seven fields: section id, section name, question id, question number, max marks,
                // mark, flag. Fewer fields throw IndexOutOfRangeException. A trailing comma
                // produces an empty entry, which is skipped below.
                string[] strData = marksstr.Split(',');
                foreach (string str in strData)
                {
                    if (str.Length == 0)
                        continue;

                    string[] marksdata = str.Split('@');
                    if (marksdata[5] != "NA" && marksdata[5] != "" && marksdata[6]=="Y")
                    {
                        // Only the first character of the question number is compared, so "1a",
                        // "1b" and even "10" all fall into q1. A number starting with any other
                        // character updates no bucket, but the entry still goes into dtQs.
                        if (marksdata[3].Substring(0, 1) == "1")
                        {
                            q1 += Convert.ToDecimal(marksdata[5]);
                            q1s = "Y";
                        }
                        if (marksdata[3].Substring(0, 1) == "2")
                        {
                            q2 += Convert.ToDecimal(marksdata[5]);
                            q2s = "Y";
                        }
                        if (marksdata[3].Substring(0, 1) == "3")
                        {
                            q3 += Convert.ToDecimal(marksdata[5]);
                            q3s = "Y";
                        }
                        if (marksdata[3].Substring(0, 1) == "4")
                        {
                            q4 += Convert.ToDecimal(marksdata[5]);
                            q4s = "Y";
                        }
                        if (marksdata[3].Substring(0, 1) == "5")
                        {
                            q5 += Convert.ToDecimal(marksdata[5]);
                            q5s = "Y";
                        }
                        if (marksdata[3].Substring(0, 1) == "6")
                        {
                            q6 += Convert.ToDecimal(marksdata[5]);
                            q6s = "Y";
                        }
                        if (marksdata[3].Substring(0, 1) == "7")
                        {
                            q7 += Convert.ToDecimal(marksdata[5]);
                            q7s = "Y";
                        }
                        if (marksdata[3].Substring(0, 1) == "8")
                        {
                            q8 += Convert.ToDecimal(marksdata[5]);
                            q8s = "Y";
                        }
                        if (marksdata[3].Substring(0, 1) == "9")
                        {
                            q9 += Convert.ToDecimal(marksdata[5]);
                            q9s = "Y";
                        }
                    }
                    // Maximum marks are added whether or not the mark was counted. The example
                    // entry above adds 5 to q1max.
                    if (marksdata[3].Substring(0, 1) == "1")
                    {
                        q1max += Convert.ToDecimal(marksdata[4]);
                        q1Data = "Y";
                    }
                    if (marksdata[3].Substring(0, 1) == "2")
                    {
                        q2max += Convert.ToDecimal(marksdata[4]);
                        q2Data = "Y";
                    }
                    if (marksdata[3].Substring(0, 1) == "3")
                    {
                        q3max += Convert.ToDecimal(marksdata[4]);
                        q3Data = "Y";
                    }
                    if (marksdata[3].Substring(0, 1) == "4")
                    {
                        q4max += Convert.ToDecimal(marksdata[4]);
                        q4Data = "Y";
                    }
                    if (marksdata[3].Substring(0, 1) == "5")
                    {
                        q5max += Convert.ToDecimal(marksdata[4]);
                        q5Data = "Y";
                    }
                    if (marksdata[3].Substring(0, 1) == "6")
                    {
                        q6max += Convert.ToDecimal(marksdata[4]);
                        q6Data = "Y";
                    }
                    if (marksdata[3].Substring(0, 1) == "7")
                    {
                        q7max += Convert.ToDecimal(marksdata[4]);
                        q7Data = "Y";
                    }
                    if (marksdata[3].Substring(0, 1) == "8")
                    {
                        q8max += Convert.ToDecimal(marksdata[4]);
                        q8Data = "Y";
                    }
                    if (marksdata[3].Substring(0, 1) == "9")
                    {
                        q9max += Convert.ToDecimal(marksdata[4]);
                        q9Data = "Y";
                    }
                    // Passing null for ID lets the auto-increment column number the row. Marks1 is
                    // the mark with "NA" or no mark turned into "0", so sections can be sorted
                    // numerically in CalcAllMarks.
                    dtQs.Rows.Add(null, marksdata[0], marksdata[1], marksdata[2], marksdata[3], marksdata[4], marksdata[5], marksdata[6], marksdata[5] == "" ? "0" : marksdata[5].Replace("NA", "0"));
                }

                // CalcAllMarks returns nine comma-separated totals; position k holds the total for
                // question k+1.
                string[] newstrmarks = CalcAllMarks(dtQs).Split(',');
                string newmarksstr = "";
                // A question with counted marks keeps its own sum; otherwise the best-of-section
                // total from CalcAllMarks is used. Each piece has the form mark@flag@max followed
                // by a comma, e.g. "3.5@Y@5,".
                if (q1Data == "Y")
                {
                    if (q1s == "Y")
                        newmarksstr += q1.ToString() + '@' + q1s + '@' + q1max.ToString() + ",";
                    else
                        newmarksstr += newstrmarks[0] + '@' + q1s + '@' + q1max.ToString() + ",";
                }
                if (q2Data == "Y")
                {
                    if (q2s == "Y")
                        newmarksstr += q2.ToString() + '@' + q2s + '@' + q2max.ToString() + ",";
                    else
                        newmarksstr += newstrmarks[1] + '@' + q2s + '@' + q2max.ToString() + ",";
                }
                if (q3Data == "Y")
                {
                    if (q3s == "Y")
                        newmarksstr += q3.ToString() + '@' + q3s + '@' + q3max.ToString() + ",";
                    else
                        newmarksstr += newstrmarks[2] + '@' + q3s + '@' + q3max.ToString() + ",";
                }
                if (q4Data == "Y")
                {
                    if (q4s == "Y")
                        newmarksstr += q4.ToString() + '@' + q4s + '@' + q4max.ToString() + ",";
                    else
                        newmarksstr += newstrmarks[3] + '@' + q4s + '@' + q4max.ToString() + ",";
                }
                if (q5Data == "Y")
                {
                    if (q5s == "Y")
                        newmarksstr += q5.ToString() + '@' + q5s + '@' + q5max.ToString() + ",";
                    else
                        newmarksstr += newstrmarks[4] + '@' + q5s + '@' + q5max.ToString() + ",";
                }
                if (q6Data == "Y")
                {
                    if (q6s == "Y")
                        newmarksstr += q6.ToString() + '@' + q6s + '@' + q6max.ToString() + ",";
                    else
                        newmarksstr += newstrmarks[5] + '@' + q6s + '@' + q6max.ToString() + ",";
                }
                if (q7Data == "Y")
                {
                    if (q7s == "Y")
                        newmarksstr += q7.ToString() + '@' + q7s + '@' + q7max.ToString() + ",";
                    else
                        newmarksstr += newstrmarks[6] + '@' + q7s + '@' + q7max.ToString() + ",";
                }
                if (q8Data == "Y")
                {
                    if (q8s == "Y")
                        newmarksstr += q8.ToString() + '@' + q8s + '@' + q8max.ToString() + ",";
                    else
                        newmarksstr += newstrmarks[7] + '@' + q8s + '@' + q8max.ToString() + ",";
                }
                if (q9Data == "Y")
                {
                    if (q9s == "Y")
                        newmarksstr += q9.ToString() + '@' + q9s + '@' + q9max.ToString() + ",";
                    else
                        newmarksstr += newstrmarks[8] + '@' + q9s + '@' + q9max.ToString() + ",";
                }
                newmarksstr = newmarksstr.Replace(".00", "").Replace(".50", ".5");
                // Drops the final comma. If no entry was parsed the string is empty, and Substring
                // with length -1 throws.
                newmarksstr = newmarksstr.Substring(0, newmarksstr.Length - 1);

                strData = newmarksstr.Split(',');
                // Collects SET pairs such as q1='3.5',q1s='Y',q1max='5'. Each value is escaped
                // before it goes into the UPDATE.
                string newmarksstr1 = "";
                // Column names come from the question number: entry i1 of newmarksstr is question
                // qNos[i1], so an absent question 2 leaves the q2 columns alone.
                int[] qNos = new[] { q1Data, q2Data, q3Data, q4Data, q5Data, q6Data, q7Data, q8Data, q9Data }.Select((d, n) => d == "Y" ? n + 1 : 0).Where(n => n != 0).ToArray();
                for (int i1 = 0; i1 < strData.Length; i1++)
                {
                    if (strData[i1].Length == 0)
                        continue;

                    string[] marksdata = strData[i1].Split('@');
                    newmarksstr1 += "q" + qNos[i1].ToString() + "='" + MySqlHelper.EscapeString(marksdata[0]) + "',";
                    newmarksstr1 += "q" + qNos[i1].ToString() + "s='" + MySqlHelper.EscapeString(marksdata[1]) + "',";
                    newmarksstr1 += "q" + qNos[i1].ToString() + "max='" + MySqlHelper.EscapeString(marksdata[2]) + "',";
                }
                // Drops the last comma of the SET list before the statement is assembled.
                newmarksstr1 = newmarksstr1.Substring(0, newmarksstr1.Length - 1);
                newmarksstr1 = "update tbl_schema_marks_chk set " + newmarksstr1 + " where totalmarksid=" + dt.Rows[i]["totalmarksid"].ToString();

                dal.ExecuteQuery(newmarksstr1);
            }
            MessageBox.Show("Completed Successfully");
        }

        /// <summary>
        /// Works out best-of-section totals per question. It takes one row per SectionID and reads
        /// from tbl_paper_sections how many questions that section requires. It sorts the section's
        /// entries by Marks1, highest first, sums the top required count, and credits each chosen
        /// mark to the bucket named by the first digit of its question number. Example: a section
        /// requiring 2 answers with 1a=4, 2a=6 and 3a=NA sorts as 6, 4, 0, which gives q2=6, q1=4
        /// and q3=0.
        /// </summary>
        private string CalcAllMarks(DataTable dt1)
        {
            string newstr="";
            decimal q1 = 0.00m, q2 = 0.00m, q3 = 0.00m, q4 = 0.00m, q5 = 0.00m, q6 = 0.00m, q7 = 0.00m, q8 = 0.00m, q9 = 0.00m;

            int i = 0, j = 0;
            // Groups on SectionID alone, so OrderBy inside a group only keeps the first row of
            // each section. An empty dt1 makes CopyToDataTable throw InvalidOperationException.
            DataTable dtSection = dt1.AsEnumerable()
            .GroupBy(r => new { Col1 = r["SectionID"] })
            .Select(g => g.OrderBy(r => r["SectionID"]).First())
            .CopyToDataTable();
            dtSection.Columns.Add("MaxQNos", typeof(int));
            dtSection.Columns.Add("MinQNos", typeof(int));
            dtSection.Columns.Add("TotMarks", typeof(decimal));
            for (i = 0; i < dtSection.Rows.Count; i++)
            {
                // Rows[0] below expects exactly one matching section row. A missing row throws.
                DataTable dtExamData = dal.GetDataTable("SELECT * FROM tbl_paper_sections WHERE mpsi_info_id = " + dtSection.Rows[i]["SectionID"].ToString() + "");
                dtSection.Rows[i]["MaxQNos"] = dtExamData.Rows[0]["mpsi_max_questions"].ToString();
                dtSection.Rows[i]["MinQNos"] = dtExamData.Rows[0]["mpsi_questions_to_answered"].ToString();
                // The filter becomes, for example, "SectionID=12". Marks1 is a decimal column, so
                // the descending sort is numeric.
                DataTable dtMarks = dt1.Select("SectionID=" + dtSection.Rows[i]["SectionID"].ToString()).OrderByDescending(u => u["Marks1"]).CopyToDataTable();
                decimal TotalMarks = 0.0m;
                // The loop runs MinQNos times. A section with fewer entries than that makes
                // Rows[j] throw.
                for (j = 0; j < Convert.ToInt32(dtSection.Rows[i]["MinQNos"]); j++)
                {
                    TotalMarks += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                    if (dtMarks.Rows[j]["QNo"].ToString().Substring(0, 1) == "1")
                        q1 += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                    if (dtMarks.Rows[j]["QNo"].ToString().Substring(0, 1) == "2")
                        q2 += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                    if (dtMarks.Rows[j]["QNo"].ToString().Substring(0, 1) == "3")
                        q3 += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                    if (dtMarks.Rows[j]["QNo"].ToString().Substring(0, 1) == "4")
                        q4 += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                    if (dtMarks.Rows[j]["QNo"].ToString().Substring(0, 1) == "5")
                        q5 += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                    if (dtMarks.Rows[j]["QNo"].ToString().Substring(0, 1) == "6")
                        q6 += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                    if (dtMarks.Rows[j]["QNo"].ToString().Substring(0, 1) == "7")
                        q7 += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                    if (dtMarks.Rows[j]["QNo"].ToString().Substring(0, 1) == "8")
                        q8 += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                    if (dtMarks.Rows[j]["QNo"].ToString().Substring(0, 1) == "9")
                        q9 += Convert.ToDecimal(dtMarks.Rows[j]["Marks1"]);
                }
                // TotMarks is stored on dtSection only; the returned string carries nothing but
                // the nine question buckets.
                dtSection.Rows[i]["TotMarks"] = TotalMarks.ToString();
            }
            newstr = q1.ToString() + ',' + q2.ToString() + ',' + q3.ToString() + ',' + q4.ToString() + ',' + q5.ToString() + ',' + q6.ToString() + ',' + q7.ToString() + ',' + q8.ToString() + ',' + q9.ToString();
            return newstr;
        }

        /// <summary>
        /// Checks each script whose valuation-centre id is '0' by downloading the PDF over SFTP and
        /// opening it with its stored password. A successful open sets the id to '1'. Any exception
        /// while opening writes '0' back, so that script stays in the list for the next run.
        /// </summary>
        private void buttonCheckScriptPassword_Click(object sender, EventArgs e)
        {
            DataTable dt = dal.GetDataTable("SELECT mrsi_info_id,mrsi_barcode,mrsi_scriptpassword,mrsi_script_path FROM tbl_scripts WHERE ifnull(mrsi_valuation_center_info_id,'')='0'");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Text= (i + 1).ToString() + " / " + dt.Rows.Count.ToString();
                Application.DoEvents();

                string ScriptPath = dt.Rows[i]["mrsi_script_path"].ToString();
                string ScriptPassword = dt.Rows[i]["mrsi_scriptpassword"].ToString();
                // The download happens outside the try block, so an SFTP failure stops the whole
                // loop instead of marking the row.
                MemoryStream ms = BusinessLogicLayer.GetFileFromSFTPServer(ScriptPath);
                // unethicalreading is a static iTextSharp switch, so setting it affects every
                // PdfReader in the process, not only this loop.
                PdfReader.unethicalreading = true;
                // The password is turned into bytes with ASCII. Any character outside ASCII
                // becomes '?' and will not match.
                byte[] newpass = Encoding.ASCII.GetBytes(ScriptPassword);
                try
                {
                    // Opening the reader is itself the test. It is disposed at once and nothing is
                    // read from it.
                    using (PdfReader preader = new PdfReader(ms.ToArray(), newpass))
                    {
                    }
                    dal.ExecuteQuery("update tbl_scripts set mrsi_valuation_center_info_id='1' where mrsi_info_id='" + dt.Rows[i]["mrsi_info_id"].ToString() + "'");
                }
                catch (Exception)
                {
                    dal.ExecuteQuery("update tbl_scripts set mrsi_valuation_center_info_id='0' where mrsi_info_id='" + dt.Rows[i]["mrsi_info_id"].ToString() + "'");
                }
            }
            MessageBox.Show("Completed Successfully");
        }

        /// <summary>
        /// Declared here but created and wired in InitializeComponent, like the other buttons.
        /// </summary>
        private Button buttonCheckScriptPassword;

        /// <summary>
        /// Standard WinForms disposal: the components container is released only when disposing,
        /// and then the base class cleans up the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panel6 is docked Fill, so it takes the space left by the top header
        /// panel1 and the left button panel. The Valuation Sequence, NA &amp;&amp; LEV
        /// Verification, LEV Scripts and Marks String buttons are created hidden. The form opens
        /// maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonLogout = new System.Windows.Forms.Button();
            this.lblUserName = new System.Windows.Forms.Label();
            this.buttonImportScript = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.buttonEvalCenterAllotment = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonNAScripts = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.buttonUpdateScriptPath = new System.Windows.Forms.Button();
            this.buttonAllotSMS = new System.Windows.Forms.Button();
            this.buttonAllotEmail = new System.Windows.Forms.Button();
            this.buttonSchemaVerification = new System.Windows.Forms.Button();
            this.panelLeftSide = new System.Windows.Forms.Panel();
            this.buttonCheckScriptPassword = new System.Windows.Forms.Button();
            this.buttonUpdateMarksParking = new System.Windows.Forms.Button();
            this.buttonCheckSchemaMarks = new System.Windows.Forms.Button();
            this.buttonMarksString = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelLeftSide.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLogout
            // 
            this.buttonLogout.Location = new System.Drawing.Point(13, 669);
            this.buttonLogout.Margin = new System.Windows.Forms.Padding(4);
            this.buttonLogout.Name = "buttonLogout";
            this.buttonLogout.Size = new System.Drawing.Size(188, 39);
            this.buttonLogout.TabIndex = 44;
            this.buttonLogout.Text = "Exit";
            this.buttonLogout.UseVisualStyleBackColor = true;
            this.buttonLogout.Click += new System.EventHandler(this.buttonLogout_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Location = new System.Drawing.Point(1021, 20);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUserName.Size = new System.Drawing.Size(511, 28);
            this.lblUserName.TabIndex = 51;
            this.lblUserName.Text = "Hi";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonImportScript
            // 
            this.buttonImportScript.Location = new System.Drawing.Point(13, 244);
            this.buttonImportScript.Margin = new System.Windows.Forms.Padding(4);
            this.buttonImportScript.Name = "buttonImportScript";
            this.buttonImportScript.Size = new System.Drawing.Size(188, 39);
            this.buttonImportScript.TabIndex = 52;
            this.buttonImportScript.Text = "Generate Scripts";
            this.buttonImportScript.UseVisualStyleBackColor = true;
            this.buttonImportScript.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel6
            // 
            this.panel6.AutoScroll = true;
            this.panel6.AutoSize = true;
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(218, 68);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(20);
            this.panel6.Size = new System.Drawing.Size(1566, 834);
            this.panel6.TabIndex = 53;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.DarkCyan;
            this.pictureBox2.Image = global::OnMarkWin.Properties.Resources.onmark_logo_yellow;
            this.pictureBox2.Location = new System.Drawing.Point(5, 11);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(213, 49);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 38;
            this.pictureBox2.TabStop = false;
            // 
            // buttonEvalCenterAllotment
            // 
            this.buttonEvalCenterAllotment.Location = new System.Drawing.Point(13, 716);
            this.buttonEvalCenterAllotment.Margin = new System.Windows.Forms.Padding(4);
            this.buttonEvalCenterAllotment.Name = "buttonEvalCenterAllotment";
            this.buttonEvalCenterAllotment.Size = new System.Drawing.Size(188, 39);
            this.buttonEvalCenterAllotment.TabIndex = 55;
            this.buttonEvalCenterAllotment.Text = "Valuation Sequence";
            this.buttonEvalCenterAllotment.UseVisualStyleBackColor = true;
            this.buttonEvalCenterAllotment.Visible = false;
            this.buttonEvalCenterAllotment.Click += new System.EventHandler(this.buttonEvalCenterAllotment_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 15.75F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(8, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(226, 33);
            this.label3.TabIndex = 60;
            this.label3.Text = "Admin Dashboard";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::OnMarkWin.Properties.Resources.gradiant031;
            this.panel1.Controls.Add(this.lblUserName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(218, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1566, 68);
            this.panel1.TabIndex = 61;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 15.75F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(262, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 33);
            this.label1.TabIndex = 57;
            this.label1.Text = "Server";
            // 
            // buttonNAScripts
            // 
            this.buttonNAScripts.Location = new System.Drawing.Point(13, 763);
            this.buttonNAScripts.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNAScripts.Name = "buttonNAScripts";
            this.buttonNAScripts.Size = new System.Drawing.Size(188, 39);
            this.buttonNAScripts.TabIndex = 62;
            this.buttonNAScripts.Text = "NA && LEV Verification";
            this.buttonNAScripts.UseVisualStyleBackColor = true;
            this.buttonNAScripts.Visible = false;
            this.buttonNAScripts.Click += new System.EventHandler(this.buttonNAScripts_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(13, 800);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(188, 39);
            this.button2.TabIndex = 63;
            this.button2.Text = "LEV Scripts";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(13, 838);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(188, 39);
            this.button3.TabIndex = 64;
            this.button3.Text = "Download Scripts";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // buttonUpdateScriptPath
            // 
            this.buttonUpdateScriptPath.Location = new System.Drawing.Point(13, 104);
            this.buttonUpdateScriptPath.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUpdateScriptPath.Name = "buttonUpdateScriptPath";
            this.buttonUpdateScriptPath.Size = new System.Drawing.Size(188, 39);
            this.buttonUpdateScriptPath.TabIndex = 65;
            this.buttonUpdateScriptPath.Text = "Update Script Path";
            this.buttonUpdateScriptPath.UseVisualStyleBackColor = true;
            this.buttonUpdateScriptPath.Click += new System.EventHandler(this.buttonUpdateScriptPath_Click);
            // 
            // buttonAllotSMS
            // 
            this.buttonAllotSMS.Location = new System.Drawing.Point(13, 334);
            this.buttonAllotSMS.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAllotSMS.Name = "buttonAllotSMS";
            this.buttonAllotSMS.Size = new System.Drawing.Size(188, 39);
            this.buttonAllotSMS.TabIndex = 66;
            this.buttonAllotSMS.Text = "Send Allot SMS";
            this.buttonAllotSMS.UseVisualStyleBackColor = true;
            this.buttonAllotSMS.Click += new System.EventHandler(this.buttonAllotSMS_Click);
            // 
            // buttonAllotEmail
            // 
            this.buttonAllotEmail.Location = new System.Drawing.Point(13, 381);
            this.buttonAllotEmail.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAllotEmail.Name = "buttonAllotEmail";
            this.buttonAllotEmail.Size = new System.Drawing.Size(188, 39);
            this.buttonAllotEmail.TabIndex = 67;
            this.buttonAllotEmail.Text = "Send Allot Email";
            this.buttonAllotEmail.UseVisualStyleBackColor = true;
            this.buttonAllotEmail.Click += new System.EventHandler(this.buttonAllotEmail_Click);
            // 
            // buttonSchemaVerification
            // 
            this.buttonSchemaVerification.Location = new System.Drawing.Point(13, 175);
            this.buttonSchemaVerification.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSchemaVerification.Name = "buttonSchemaVerification";
            this.buttonSchemaVerification.Size = new System.Drawing.Size(188, 39);
            this.buttonSchemaVerification.TabIndex = 68;
            this.buttonSchemaVerification.Text = "Schema Verification";
            this.buttonSchemaVerification.UseVisualStyleBackColor = true;
            this.buttonSchemaVerification.Click += new System.EventHandler(this.buttonSchemaVerification_Click);
            // 
            // panelLeftSide
            // 
            this.panelLeftSide.AutoScroll = true;
            this.panelLeftSide.BackgroundImage = global::OnMarkWin.Properties.Resources.gradiant031;
            this.panelLeftSide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLeftSide.Controls.Add(this.buttonCheckScriptPassword);
            this.panelLeftSide.Controls.Add(this.buttonUpdateMarksParking);
            this.panelLeftSide.Controls.Add(this.buttonCheckSchemaMarks);
            this.panelLeftSide.Controls.Add(this.buttonMarksString);
            this.panelLeftSide.Controls.Add(this.buttonAllotEmail);
            this.panelLeftSide.Controls.Add(this.buttonSchemaVerification);
            this.panelLeftSide.Controls.Add(this.pictureBox2);
            this.panelLeftSide.Controls.Add(this.buttonAllotSMS);
            this.panelLeftSide.Controls.Add(this.buttonUpdateScriptPath);
            this.panelLeftSide.Controls.Add(this.button3);
            this.panelLeftSide.Controls.Add(this.buttonImportScript);
            this.panelLeftSide.Controls.Add(this.button2);
            this.panelLeftSide.Controls.Add(this.buttonLogout);
            this.panelLeftSide.Controls.Add(this.buttonNAScripts);
            this.panelLeftSide.Controls.Add(this.buttonEvalCenterAllotment);
            this.panelLeftSide.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftSide.Location = new System.Drawing.Point(0, 0);
            this.panelLeftSide.Name = "panelLeftSide";
            this.panelLeftSide.Size = new System.Drawing.Size(218, 902);
            this.panelLeftSide.TabIndex = 58;
            // 
            // buttonCheckScriptPassword
            // 
            this.buttonCheckScriptPassword.Location = new System.Drawing.Point(13, 609);
            this.buttonCheckScriptPassword.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCheckScriptPassword.Name = "buttonCheckScriptPassword";
            this.buttonCheckScriptPassword.Size = new System.Drawing.Size(188, 46);
            this.buttonCheckScriptPassword.TabIndex = 72;
            this.buttonCheckScriptPassword.Text = "Check Script Password";
            this.buttonCheckScriptPassword.UseVisualStyleBackColor = true;
            this.buttonCheckScriptPassword.Click += new System.EventHandler(this.buttonCheckScriptPassword_Click);
            // 
            // buttonUpdateMarksParking
            // 
            this.buttonUpdateMarksParking.Location = new System.Drawing.Point(13, 560);
            this.buttonUpdateMarksParking.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUpdateMarksParking.Name = "buttonUpdateMarksParking";
            this.buttonUpdateMarksParking.Size = new System.Drawing.Size(188, 46);
            this.buttonUpdateMarksParking.TabIndex = 71;
            this.buttonUpdateMarksParking.Text = "Update Marks Parking";
            this.buttonUpdateMarksParking.UseVisualStyleBackColor = true;
            this.buttonUpdateMarksParking.Click += new System.EventHandler(this.buttonUpdateMarksParking_Click);
            // 
            // buttonCheckSchemaMarks
            // 
            this.buttonCheckSchemaMarks.Location = new System.Drawing.Point(13, 460);
            this.buttonCheckSchemaMarks.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCheckSchemaMarks.Name = "buttonCheckSchemaMarks";
            this.buttonCheckSchemaMarks.Size = new System.Drawing.Size(188, 46);
            this.buttonCheckSchemaMarks.TabIndex = 70;
            this.buttonCheckSchemaMarks.Text = "Check the Schema Marks";
            this.buttonCheckSchemaMarks.UseVisualStyleBackColor = true;
            this.buttonCheckSchemaMarks.Click += new System.EventHandler(this.buttonCheckSchemaMarks_Click);
            // 
            // buttonMarksString
            // 
            this.buttonMarksString.Location = new System.Drawing.Point(13, 510);
            this.buttonMarksString.Margin = new System.Windows.Forms.Padding(4);
            this.buttonMarksString.Name = "buttonMarksString";
            this.buttonMarksString.Size = new System.Drawing.Size(188, 46);
            this.buttonMarksString.TabIndex = 69;
            this.buttonMarksString.Text = "Check the Marks String Data";
            this.buttonMarksString.UseVisualStyleBackColor = true;
            this.buttonMarksString.Visible = false;
            this.buttonMarksString.Click += new System.EventHandler(this.buttonMarksString_Click);
            // 
            // frmServerMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1784, 902);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelLeftSide);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmServerMainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dashboard";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmDashboard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelLeftSide.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
