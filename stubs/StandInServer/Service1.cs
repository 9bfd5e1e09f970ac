// Part of the stand-in server (see Program.cs): the WCF service Service1.svc/basic.
using System;
using System.Configuration;
using System.Data;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using OnMarkWin.ServiceReference2;

namespace StandInServer
{
    /// <summary>
    /// The service's sync operations that the client calls, on the stand-in's own database.
    /// </summary>
    public class Service1 : IService1
    {
        const string NewScripts = "SELECT mrsi_info_id FROM tbl_scripts WHERE mrsi_valuation_center_info_id=@centre AND mrsi_script_data_copied_by_client_datetime IS NULL";

        static MySqlConnection Connect()
        {
            MySqlConnection connection = new MySqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// A centre's scripts not yet copied, with their total marks, question marks, marks
        /// strings and ids.
        /// </summary>
        public DataSet SendScriptDataToClient(string EValCenterID)
        {
            DataSet ds1 = new DataSet();
            using (MySqlConnection connection = Connect())
            {
                Fill(ds1, connection, EValCenterID, "tbl_scripts", "SELECT * FROM tbl_scripts WHERE mrsi_info_id IN (" + NewScripts + ") ORDER BY mrsi_info_id");
                Fill(ds1, connection, EValCenterID, "tbl_total_marks", "SELECT * FROM tbl_total_marks WHERE mtmi_script_info_id IN (" + NewScripts + ") ORDER BY mtmi_info_id");
                Fill(ds1, connection, EValCenterID, "tbl_question_marks", "SELECT * FROM tbl_question_marks WHERE mqmi_script_info_id IN (" + NewScripts + ") ORDER BY mqmi_info_id");
                Fill(ds1, connection, EValCenterID, "tbl_marks_string", "SELECT * FROM tbl_marks_string WHERE msd_script_info_id IN (" + NewScripts + ") ORDER BY id");
                Fill(ds1, connection, EValCenterID, "tbl_scripts_id", NewScripts + " ORDER BY mrsi_info_id");
            }
            return ds1;
        }

        static void Fill(DataSet ds1, MySqlConnection connection, string centre, string tableName, string query)
        {
            MySqlCommand cmd = new MySqlCommand(query, connection);
            cmd.Parameters.AddWithValue("@centre", centre);
            DataTable dt = new DataTable(tableName);
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
            ds1.Tables.Add(dt);
        }

        /// <summary>Stamps the scripts whose ids are in dt1 as copied by the client.</summary>
        public string Update_script_data_copied_by_client_datetime(DataTable dt1)
        {
            int count = 0;
            using (MySqlConnection connection = Connect())
            {
                foreach (DataRow dr in dt1.Rows)
                {
                    MySqlCommand cmd = new MySqlCommand("UPDATE tbl_scripts SET mrsi_script_data_copied_by_client_datetime=NOW() WHERE mrsi_info_id=@id", connection);
                    cmd.Parameters.AddWithValue("@id", dr["mrsi_info_id"]);
                    count += cmd.ExecuteNonQuery();
                }
            }
            return count.ToString();
        }

        public DataTable ReceiveScriptMarks(DataSet ds1)
        {
            throw new NotSupportedException();
        }

        public Task<DataTable> ReceiveScriptMarksAsync(DataSet ds1)
        {
            throw new NotSupportedException();
        }

        public Task<DataSet> SendScriptDataToClientAsync(string EValCenterID)
        {
            throw new NotSupportedException();
        }

        public Task<string> Update_script_data_copied_by_client_datetimeAsync(DataTable dt1)
        {
            throw new NotSupportedException();
        }
    }
}
