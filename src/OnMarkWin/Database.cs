/*
 * Wraps one MySQL connection, built from appSettings values when the object is constructed, behind
 * methods that the Windows Forms screens call to read and change users, universities, scanners,
 * page settings, scanned booklets and valuation marks. Nearly every method follows the same path:
 * OpenConnection closes and reopens the shared connection, one SQL text or stored procedure runs
 * with values bound by AddWithValue, and CloseConnection shuts it again before the result is
 * returned. Read methods hand back DataTables, strings or string arrays, and use empty strings,
 * null, -1 or fixed message texts to signal that nothing was found or that the connection could
 * not be opened. Many failures surface as MessageBox dialogs rather than exceptions. The
 * master-data, server-query and Insert_tbl_* methods open their own short-lived connections, and
 * two static methods post a DataTable as JSON to a web API and turn the JSON reply back into a
 * DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace OnMarkWin
{
    /// <summary>
    /// Data-access class for the scanning and valuation screens. Each instance owns one
    /// MySqlConnection that is created in the constructor and released by Dispose, so callers can
    /// wrap an instance in a using block and run several methods in turn against the same
    /// connection object. Methods run one after another on that single connection: each opens it,
    /// runs its statement and closes it before returning, so two calls must not overlap on the same
    /// instance.
    /// </summary>
    class Database : IDisposable
   
    {
        /// <summary>
        /// The shared connection. It is created once in Initialize and is never replaced
        /// afterwards; every method that calls OpenConnection and CloseConnection works on this
        /// same object, and Dispose releases it.
        /// </summary>
        private MySqlConnection connection;
        /// <summary>
        /// Server, database, uid and password, together with port below, are filled by
        /// initconfigload and read only once, when Initialize builds connectionString. A key
        /// missing from appSettings leaves its field null, and null concatenates as empty text, so
        /// an absent DBServer produces "SERVER=;" in the connection string.
        /// </summary>
        private string server;
        private string database;
        private string uid;
        private string password;

        string port;
        /// <summary>
        /// Kept after Initialize so that the Insert_tbl_* methods can open their own separate
        /// MySqlConnection objects with exactly the same server, database and credentials as the
        /// shared connection.
        /// </summary>
        private string connectionString;
        /// <summary>
        /// Result text shared by several methods: addnewuser, edituserapply, resetpasswordapply,
        /// inwardstatus, path and ExecuteQuery each reset it to an empty string before filling it,
        /// so a value left over from an earlier call is never returned by a later one.
        /// updatevalueQA declares its own local variable of the same name instead.
        /// </summary>
        private string rslt;
        string[] b = new string[6];
        /// <summary>
        /// Run-once guard for Initialize: it starts at 0 and is incremented right after the
        /// connection is created. Many methods declare a local variable with the same name, which
        /// hides this field inside them.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Folder under the current user's My Pictures folder, computed when the instance is
        /// created. Select deletes every .jpg file in it when a barcode lookup finds no GUID.
        /// </summary>
        string SavePathTextBox3 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),@"SwiftCamphoto");
        //Constructor
        public Database()
        {
            // Builds the connection string and the connection object but does not open anything;
            // the first database call opens the connection through OpenConnection.
            Initialize();
        }

        //Initialize values
        private void Initialize()
        {
            // Initialize is called only from the constructor, so this guard lets the connection be
            // built exactly once per instance.
            if(i==0)
            {
                // Must run before the string is built, because the concatenation below reads the
                // fields this call fills from appSettings.
                initconfigload();
                // For example, DBServer "h", DBPort "3306", DBName "d", DBUser "u" and DBPassword
                // "p" give
                // "SERVER=h;PORT=3306;DATABASE=d;UID=u;PASSWORD=p;CheckParameters=false;".
                connectionString = "SERVER=" + server + ";PORT=" + port + ";DATABASE=" + database + ";UID=" + uid + ";PASSWORD=" + password + ";CheckParameters=false;";
                // Constructing a MySqlConnection only stores the connection string; no network
                // connection is made until Open is called.
                connection = new MySqlConnection(connectionString);
            i++;
            }

        }

        /// <summary>
        /// Reads the five connection settings from appSettings into fields. Calling it again later
        /// updates the fields only: because of the guard in Initialize, the existing connection and
        /// connectionString keep the values read at construction.
        /// </summary>
        public void initconfigload()
        {
            // AppSettings returns null for a key that is absent from the configuration file,
            // rather than throwing.
            server = System.Configuration.ConfigurationManager.AppSettings["DBServer"];
            database = System.Configuration.ConfigurationManager.AppSettings["DBName"];
            uid = System.Configuration.ConfigurationManager.AppSettings["DBUser"];
            password = System.Configuration.ConfigurationManager.AppSettings["DBPassword"];
            port = System.Configuration.ConfigurationManager.AppSettings["DBPort"];
        }

        //open connection to database
        private bool OpenConnection()
        {
            // Returns true when the shared connection is open and ready. A MySqlException, such as
            // a wrong host or bad credentials, is shown to the user and turned into false, and
            // every caller then skips its query; exceptions of other types are not caught here and
            // reach the caller.
            try
            {
                // A command that threw may have left the shared connection open.
                connection.Close();
                // Opening after a Close gives a fresh session each time, so no method depends on
                // state left by an earlier call on the same instance.
                connection.Open();
                return true;
            }
            catch (MySqlException ex)                
            {
                // One dialog appears per failed open; a screen that calls several methods in a row
                // against a down server will show one message for each call.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        //Close connection
        private bool CloseConnection()
        {
            // Closes the shared connection and reports success. Closing a connection that is
            // already closed raises no error, which many methods rely on when they call this
            // twice, once inside the if block and again in a finally block or after it.
            try
            {
                connection.Close();
                return true;
            }
            catch (MySqlException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        //Fetches all table values and fills in a datatable
        public DataTable FillUniversity()
        {
            // Returns every row of MasterTable with five columns. When the connection cannot be
            // opened the table comes back with no columns and no rows instead of null.
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT UniversityCode,BarCode,PagesScanned,NoOfPagesScanned,Path FROM MasterTable";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    // Fill leaves an already-open connection open when it finishes, which is why
                    // CloseConnection is called explicitly afterwards.
                    da.Fill(dt);
                }
            }
            // Runs whether or not the open succeeded, so the connection is never left open by this
            // method on its normal path.
            CloseConnection();
            return dt;
        }        

        /// <summary>
        /// Loads the id and name of each booklet status, for binding to a combo box; an empty table
        /// comes back if the connection cannot be opened.
        /// </summary>
        public DataTable BindCombobox()
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT Status_Id,Status_Name FROM booklet_status";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }

        /// <summary>
        /// Returns the MasterTable rows whose inwardstatus matches the given status id, found
        /// through a join to booklet_status. The id is passed as a string and bound as a parameter,
        /// so the caller can hand over the combo box's selected value without converting it.
        /// </summary>
        public DataTable BasedonCombobox(string Status_Id)
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT UniversityCode,BarCode,PagesScanned,NoOfPagesScanned,Path FROM MasterTable a INNER JOIN booklet_status b ON a.inwardstatus=b.Status_Id WHERE b.Status_Id =@Status_Id";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.SelectCommand.Parameters.AddWithValue("@Status_Id", Status_Id);
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }

        /// <summary>
        /// Loads id, name and code of each university; an empty table comes back if the connection
        /// cannot be opened.
        /// </summary>
        public DataTable BindUniversity()
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT University_Id,University_Name,University_Code FROM university";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }

        /// <summary>
        /// Records a login for the given user by calling the shared login/logout procedure with
        /// flag "I"; Updatelogoutstatus calls the same procedure with "O". There is no try block,
        /// so a failure in ExecuteNonQuery reaches the caller.
        /// </summary>
        public void Insertloginstatus(int ValuatorID)
        {
            if (this.OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand("usp_insloginlogoutstatus", connection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@pin_user_id", ValuatorID);
                cmd.Parameters.AddWithValue("@pin_loginstatus", "I");

                // The affected-row count is stored in a local that hides the field of the same
                // name and is not returned.
                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Records a logout: the same procedure and user parameter as Insertloginstatus, with the
        /// status flag "O" in place of "I".
        /// </summary>
        public void Updatelogoutstatus(int ValuatorID)
        {
            if (this.OpenConnection() == true)
            {

                MySqlCommand cmd = new MySqlCommand("usp_insloginlogoutstatus", connection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@pin_user_id", ValuatorID);
                cmd.Parameters.AddWithValue("@pin_loginstatus", "O");
                

                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Inserts one university row with an id chosen by the caller rather than generated by the
        /// database. Nothing is returned, and an open failure makes it do nothing.
        /// </summary>
        public void InsertUniversity(string University_Name, string University_Code, int University_Id)
        {
            if (this.OpenConnection() == true)
            {
                string query = "INSERT INTO university (University_Name,University_Code,University_Id) VALUES (@University_Name,@University_Code,@University_Id)";

                MySqlCommand cmd = new MySqlCommand(query, connection);

                cmd.Parameters.AddWithValue("@University_Name", University_Name);
                cmd.Parameters.AddWithValue("@University_Code", University_Code);
                cmd.Parameters.AddWithValue("@University_Id", University_Id);

                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Renames and recodes the university whose University_Id matches. The id arrives as a
        /// string here, while InsertUniversity takes an int, so callers can pass a grid cell's text
        /// directly.
        /// </summary>
        public void UpdateUniversity(string University_Name, string University_Code, string University_Id)
        {
            if (this.OpenConnection() == true)
            {
                string query = "UPDATE university SET University_Name=@University_Name,University_Code=@University_Code WHERE University_Id=@University_Id";

                MySqlCommand cmd = new MySqlCommand(query, connection);

                cmd.Parameters.AddWithValue("@University_Name", University_Name);
                cmd.Parameters.AddWithValue("@University_Code", University_Code);
                cmd.Parameters.AddWithValue("@University_Id", University_Id);

                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Deletes the university rows whose University_Id equals the given value; if none match,
        /// the command affects zero rows and nothing else happens.
        /// </summary>
        public void DeleteUniversity(string University_Id)
        {
            if (this.OpenConnection() == true)
            {
                string query = "DELETE FROM university WHERE University_Id=@University_Id";

                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@University_Id", University_Id);
                int i = cmd.ExecuteNonQuery();
                cmd.Dispose();
                CloseConnection();
            }
        }


        /// <summary>
        /// Lists the scanner table's system names with their sequence ids; an empty table comes
        /// back if the connection cannot be opened.
        /// </summary>
        public DataTable BindScan()
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT SystemName,SequenceId FROM scanner";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }

        /// <summary>
        /// Adds a scanner row pairing a system name with a sequence id; both are bound as strings.
        /// </summary>
        public void InsertScan(string SystemName, string SequenceId)
        {
            if (this.OpenConnection() == true)
            {
                string query = "INSERT INTO scanner (SystemName,SequenceId) VALUES (@SystemName,@SequenceId)";

                MySqlCommand cmd = new MySqlCommand(query, connection);

                cmd.Parameters.AddWithValue("@SystemName", SystemName);
                cmd.Parameters.AddWithValue("@SequenceId", SequenceId);

                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Renames the scanner identified by SequenceId; the sequence id itself is not changed.
        /// </summary>
        public void UpdateScan(string SystemName, string SequenceId)
        {
            if (this.OpenConnection() == true)
            {
                string query = "UPDATE scanner SET SystemName=@SystemName WHERE SequenceId=@SequenceId";

                MySqlCommand cmd = new MySqlCommand(query, connection);

                cmd.Parameters.AddWithValue("@SystemName", SystemName);
                cmd.Parameters.AddWithValue("@SequenceId", SequenceId);

                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Removes the scanner rows with the given SequenceId.
        /// </summary>
        public void DeleteScan(string SequenceId)
        {
            if (this.OpenConnection() == true)
            {
                string query = "DELETE FROM scanner WHERE SequenceId=@SequenceId";

                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@SequenceId", SequenceId);
                int i = cmd.ExecuteNonQuery();
                cmd.Dispose();
                CloseConnection();
            }
        }


        /// <summary>
        /// Returns EmployeeId, NAME, UserRole and PASSWORD for every row of USER, for display in a
        /// grid.
        /// </summary>
        public DataTable BindUser()
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT EmployeeId,NAME,UserRole,PASSWORD FROM USER";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }

        /// <summary>
        /// Plain insert of a user row with four columns. Unlike addnewuser it performs no duplicate
        /// check, so an existing EmployeeId goes straight to the database.
        /// </summary>
        public void InsertUser(string EmployeeId,string NAME,string UserRole,string PASSWORD)
        {
            if (this.OpenConnection() == true)
            {
                string query = "INSERT INTO USER (EmployeeId,NAME,UserRole,PASSWORD) VALUES (@EmployeeId,@NAME,@UserRole,@PASSWORD)";

                MySqlCommand cmd = new MySqlCommand(query, connection);

                cmd.Parameters.AddWithValue("@EmployeeId", EmployeeId);
                cmd.Parameters.AddWithValue("@NAME", NAME);
                cmd.Parameters.AddWithValue("@UserRole", UserRole);
                cmd.Parameters.AddWithValue("@PASSWORD", PASSWORD);

                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Rewrites name, role and password of the user matched by EmployeeId; EmployeeId itself is
        /// only used in the WHERE clause and stays as it is.
        /// </summary>
        public void UpdateUser(string EmployeeId, string NAME, string UserRole, string PASSWORD)
        {
            if (this.OpenConnection() == true)
            {
                string query = "UPDATE USER SET NAME=@NAME,UserRole=@UserRole,PASSWORD=@PASSWORD WHERE EmployeeId=@EmployeeId";

                MySqlCommand cmd = new MySqlCommand(query, connection);

                cmd.Parameters.AddWithValue("@EmployeeId", EmployeeId);
                cmd.Parameters.AddWithValue("@NAME", NAME);
                cmd.Parameters.AddWithValue("@UserRole", UserRole);
                cmd.Parameters.AddWithValue("@PASSWORD", PASSWORD);

                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Deletes the USER rows with the given EmployeeId.
        /// </summary>
        public void DeleteUser(string EmployeeId)
        {
            if (this.OpenConnection() == true)
            {
                string query = "DELETE FROM USER WHERE EmployeeId=@EmployeeId";

                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@EmployeeId", EmployeeId);
                int i = cmd.ExecuteNonQuery();
                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Loads role ids and names from user_role for the role combo box.
        /// </summary>
        public DataTable UserRoleComboBox()
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT Role_Id,Role_Name FROM user_role";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }

        /// <summary>
        /// Returns the mastertable rows that match all three filters exactly: QPCode, SubjectCode
        /// and Batch. A row that matches two of the three is left out.
        /// </summary>
        public DataTable FillBacthManager(string QPCode, string SubjectCode,string Batch)
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT SubjectCode,QPCode,Batch,GUID,ScannedDate,StartTime,PagesScanned,BarCode FROM mastertable WHERE QPCode=@QPCode AND SubjectCode=@SubjectCode AND Batch=@Batch";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.SelectCommand.Parameters.AddWithValue("@QPCode", QPCode);
                    da.SelectCommand.Parameters.AddWithValue("@SubjectCode", SubjectCode);
                    da.SelectCommand.Parameters.AddWithValue("@Batch", Batch);
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }


        /// <summary>
        /// Returns at most ten mastertable rows. The query has no ORDER BY, so which ten rows come
        /// back is up to the server.
        /// </summary>
        public DataTable FillBacthManager1()
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT SubjectCode,QPCode,Batch,GUID,ScannedDate,StartTime,PagesScanned,BarCode FROM mastertable LIMIT 10";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }

        /// <summary>
        /// Looks up the Barcode of the mastertable row with the given GUID. It returns the first
        /// barcode found, or an empty string when no row matches or the connection cannot be
        /// opened, so callers cannot tell those two cases apart.
        /// </summary>
        public string selectbarcode(string key)
        {
            string Selectbarcode = string.Empty;
            string query = "SELECT Barcode FROM mastertable where GUID=@GUID";
            List<string>[] list = new List<string>[3];
            list[0] = new List<string>();
            list[1] = new List<string>();
            list[2] = new List<string>();

            if (OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@GUID", key);
                MySqlDataReader dataReader = cmd.ExecuteReader();

                while (dataReader.Read())
                {
                    // Concatenating with "" turns a database NULL (DBNull) into an empty string
                    // instead of throwing.
                    list[0].Add(dataReader["Barcode"]+"");
                }
                // The reader has to be closed before the connection is closed and before any other
                // command uses the same connection.
                dataReader.Close();

                CloseConnection();
                // With several rows for the same GUID, only the first row read is returned.
                if (list[0].Count > 0)
                    Selectbarcode = list[0][0];
                return Selectbarcode;
            }
            else
            {
                return Selectbarcode;
            }
        }

        //Insert statement
        public void insertvalue(string values, string column,string tablename)
        {
            // Inserts one row whose values come as a single comma-separated string. One
            // placeholder is generated per value, and each value is bound to its own parameter.
            // Errors of any kind, including a column count that does not match the value count,
            // are shown with their full text, and the connection is closed afterwards in every
            // case.
            try
            {
                if (this.OpenConnection() == true)
                {
                    // Values are split on every comma, so a single value cannot itself contain a
                    // comma. For example, "a,b,c" gives three values.
                    string[] vals = values.Split(',');
                    string valstring = "@val0";
                    // Builds the placeholder list: for three values the loop yields
                    // "@val0,@val1,@val2", numbered in the same order as the values.
                    for (int i = 1; i < vals.Length; i++)
                        valstring += ",@val" + i;
                    string query = "insert into "+tablename+"(" + column + ") values (" + valstring + ")";
                    MySqlCommand cmd = new MySqlCommand(query, connection);
                    // Binds vals[0] to @val0, vals[1] to @val1 and so on, so the Nth value is
                    // paired with the Nth column the caller listed.
                    for (int i = 0; i < vals.Length; i++)
                        cmd.Parameters.AddWithValue("@val" + i, vals[i]);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            CloseConnection();
        }
        /// <summary>
        /// Updates the rows of a table where one column equals chkcond, setting each listed column
        /// to the value at the same position. Column names and values arrive as comma-separated
        /// strings; any failure shows "Error in Updating" and closes the connection.
        /// </summary>
        public void updatevalue(string values, string tablename, string column, string chkcol, string chkcond)
        {
            try
            {
                if (this.OpenConnection() == true)
                {
                    string[] cols = column.Split(',');
                    string[] vals = values.Split(',');

                    string valstring = string.Empty;

                    // The SET list is built only when both lists have the same length. Otherwise
                    // valstring stays empty, the statement reads "SET  where", and the resulting
                    // SQL error lands in the catch block.
                    if (cols.Length == vals.Length)
                    {
                        for (int i = 0; i < cols.Length; i++)
                        {
                            // The first pair is written without a leading comma. Columns "A,B"
                            // give "A=@val0,B=@val1".
                            if (i == 0)
                                valstring = cols[i] + "=@val" + i;
                            else
                                valstring += "," + cols[i] + "=@val" + i;
                        }
                    }
                    // Columns "A,B" with chkcol "Id" produce "SET A=@val0,B=@val1 where
                    // Id=@chkcond".
                    string query = "update "+ tablename + " SET "+ valstring + " where "+ chkcol + "=@chkcond";
                    MySqlCommand cmd = new MySqlCommand(query, connection);
                    // Parameters are added under the same length check as the SET list, so
                    // placeholders and parameters always match one to one.
                    if (cols.Length == vals.Length)
                    {
                        for (int i = 0; i < vals.Length; i++)
                            cmd.Parameters.AddWithValue("@val" + i, vals[i]);
                    }
                    cmd.Parameters.AddWithValue("@chkcond", chkcond);
                    cmd.ExecuteNonQuery();
                   
                }
                this.CloseConnection();
            }
            catch (Exception)
            {
                MessageBox.Show("Error in Updating");
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Same SET building as updatevalue, but it matches rows on two columns, and it accepts
        /// values that contain commas by encoding them as dashes. Returns "true" when the update
        /// ran, "false" when the connection could not be opened, and an empty string after an
        /// exception.
        /// </summary>
        public string updatevalueQA(string values, string tablename, string column, string chkcol1, string chkcond1, string chkcol2, string chkcond2)
        {
            string rslt = "";
            try
            {
                if (this.OpenConnection() == true)
                {
                    string[] cols = column.Split(',');
                    string[] vals = values.Split(',');

                    string valstring = string.Empty;

                    if (cols.Length == vals.Length)
                    {
                        for (int i = 0; i < cols.Length; i++)
                        {
                            if (i == 0)
                            {
                                // After splitting, each dash is turned back into a comma, so
                                // "x-y,z" gives the values "x,y" and "z". A value that should
                                // really contain a dash cannot be passed through this method.
                                vals[i] = vals[i].Replace("-", ",");
                                valstring = cols[i] + "=@val" + i;
                            }
                            else
                            {
                                vals[i] = vals[i].Replace("-", ",");
                                valstring += "," + cols[i] + "=@val" + i;
                            }
                        }
                    }
                    // Columns "A,B", chkcol1 "C" and chkcol2 "D" give "SET A=@val0,B=@val1 where
                    // C=@chkcond1 AND D=@chkcond2".
                    string query = "update " + tablename + " SET " + valstring + " where " + chkcol1 + "=@chkcond1 AND " + chkcol2 + "=@chkcond2";
                    MySqlCommand cmd = new MySqlCommand(query, connection);
                    if (cols.Length == vals.Length)
                    {
                        for (int i = 0; i < vals.Length; i++)
                            cmd.Parameters.AddWithValue("@val" + i, vals[i]);
                    }
                    cmd.Parameters.AddWithValue("@chkcond1", chkcond1);
                    cmd.Parameters.AddWithValue("@chkcond2", chkcond2);
                    cmd.ExecuteNonQuery();
                    // Set as soon as the command runs, whatever the affected-row count, so "true"
                    // also covers an update that matched no rows.
                    rslt = "true"; 
                }
                else
                {
                    rslt = "false";
                }

                this.CloseConnection();
            }
            catch (Exception)
            {
                MessageBox.Show("Error in Updating");
                this.CloseConnection();
            }
            // After an exception neither branch above has assigned rslt, so the initial empty
            // string is returned.
            return rslt;
        }

        /// <summary>
        /// Writes the scan results for the mastertable row with the given GUID: status, times, page
        /// information, path and operator. Every value is bound as a string, and the database
        /// converts each one to its column type.
        /// </summary>
        public void updatetodb(string InwardStatus, string ScannedDate,string StartTime,string EndTime,string PagesScanned,string NoofPagesScanned,string path,string EmployeeId, string guid,string rescandate)
        {
            try
            {
                if (this.OpenConnection() == true)
                {
                    string query = "update mastertable SET InwardStatus=@InwardStatus,ScannedDate=@ScannedDate,StartTime=@StartTime,EndTime=@EndTime,ReScanDate=@ReScanDate,PagesScanned=@PagesScanned,NoofPagesScanned=@NoofPagesScanned,path=@path,EmployeeId=@EmployeeId where GUID = @GUID";
                    MySqlCommand cmd = new MySqlCommand(query, connection);
                    cmd.Parameters.AddWithValue("@InwardStatus", InwardStatus);
                    cmd.Parameters.AddWithValue("@ScannedDate", ScannedDate);
                    cmd.Parameters.AddWithValue("@StartTime", StartTime);
                    cmd.Parameters.AddWithValue("@EndTime", EndTime);
                    // The rescandate argument is stored in the ReScanDate column.
                    cmd.Parameters.AddWithValue("@ReScanDate", rescandate);
                    cmd.Parameters.AddWithValue("@PagesScanned", PagesScanned);
                    cmd.Parameters.AddWithValue("@NoofPagesScanned", NoofPagesScanned);
                    cmd.Parameters.AddWithValue("@path", path);
                    cmd.Parameters.AddWithValue("@EmployeeId", EmployeeId);
                    cmd.Parameters.AddWithValue("@GUID", guid);
                    cmd.ExecuteNonQuery();
                }
                // Reached when the open fails as well, so the connection is closed on every path,
                // including the catch block below.
                CloseConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Updating" + ex.ToString());
                CloseConnection();
            }
        }

        /// <summary>
        /// Finds the BundleNo for a barcode. It returns the first bundle number found, the text
        /// "BundleNo not Found" when no row matches, and null when the connection cannot be opened,
        /// so callers have to handle three different outcomes.
        /// </summary>
        public string bundleno(string barcode)
        {
            string bndl = string.Empty;
            string query = "SELECT BundleNo FROM mastertable where Barcode=@Barcode";
           string s = "";
            List<string>[] list = new List<string>[3];
            list[0] = new List<string>();

            if (this.OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@Barcode", barcode);
                MySqlDataReader dataReader = cmd.ExecuteReader();

                while (dataReader.Read())
                {
                    // A NULL BundleNo becomes an empty string here, which is returned as a found
                    // value and not as "BundleNo not Found".
                    list[0].Add(dataReader["BundleNo"] + "");
                }
                dataReader.Close();

                this.CloseConnection();
                try
                {
                    // Indexing an empty list throws ArgumentOutOfRangeException, which the catch
                    // block turns into the not-found text.
                    bndl = list[0][0];
                    return bndl.ToString();
                }
                catch
                {
                    s = "BundleNo not Found";
                    return s;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up the GUID stored for a barcode. When the barcode is unknown it also clears the
        /// captured photos, deleting every .jpg in SavePathTextBox3, and shows "Adjust the page";
        /// it then returns an empty string, which is also the result when the connection cannot be
        /// opened.
        /// </summary>
        public string Select(string barcode)
        {
            string selects = string.Empty;
            string query = "SELECT GUID FROM mastertable where Barcode=@Barcode";
            List<string>[] list = new List<string>[3];
            list[0] = new List<string>();
            list[1] = new List<string>();
            list[2] = new List<string>();

            if (this.OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@Barcode", barcode);
                MySqlDataReader dataReader = cmd.ExecuteReader();

                while (dataReader.Read())
                {
                    list[0].Add(dataReader["GUID"] + "");
                }
                dataReader.Close();

                this.CloseConnection();
                
                try
                {
                    // With several rows for the barcode, only the first GUID read is kept.
                    selects = list[0][0];
                }
                catch
                {
                    // Only files directly in that folder are removed; subfolders and files with
                    // other extensions stay untouched.
                    string[] filePath = Directory.GetFiles(SavePathTextBox3, "*.jpg");
                    foreach (string f in filePath)
                    {
                        File.Delete(f);
                    }
                    MessageBox.Show("Adjust the page ");
                }
                return selects;
            }
            else
            {
                return selects;
            }
        }

        //To Fill the data grid
        public DataTable FillDataGrid()
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                // Loads path, BundleNo and BarCode for every mastertable row; an empty table comes
                // back if the connection cannot be opened.
                string query = "SELECT path,BundleNo,BarCode FROM mastertable";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }


        /// <summary>
        /// Adds a user only if no row with the same EmployeeId exists yet. It returns "EmployeeID
        /// already Registered" or "User Added Successfully", and an empty string when the
        /// connection cannot be opened.
        /// </summary>
        public string addnewuser(string empid, string name, string role, string password)
        {

            string[] str = new string[10];
            rslt = "";

            string query = "SELECT * FROM user where EmployeeId=@EmployeeId";
            List<string>[] list = new List<string>[10];
            list[0] = new List<string>();

            if (this.OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@EmployeeId", empid);
                // Checking and inserting happen within one open of the shared connection, one
                // command after the other.
                MySqlDataReader dataReader = cmd.ExecuteReader();

                while (dataReader.Read())
                {
                    list[0].Add(dataReader["EmployeeId"] + "");
                    // Each pass stores the first id read, so after the loop str[0] holds the first
                    // matching EmployeeId, or null when no row matched.
                    str[0] = list[0][0];
                }
                // Closing the reader before the insert below is required: a MySQL connection
                // cannot run another command while a data reader is still open on it.
                dataReader.Close();
                
                // The text comparison is exact and case-sensitive on the C# side; only when it
                // matches is the insert skipped.
                if ((str[0] != null) && (str[0] == empid))
                {
                    rslt = "EmployeeID already Registered";
                }
                else
                {
                    // Any exception from this insert is not caught here and reaches the caller.
                    string qryyy = "insert into user (Employeeid,Name,UserRole,Password)" + "  values (@Employeeid,@Name,@UserRole,@Password)";
                    MySqlCommand cmdy = new MySqlCommand(qryyy, connection);
                    cmdy.Parameters.AddWithValue("@Employeeid", empid);
                    cmdy.Parameters.AddWithValue("@Name", name);
                    cmdy.Parameters.AddWithValue("@UserRole", role);
                    cmdy.Parameters.AddWithValue("@Password", password);
                    cmdy.ExecuteNonQuery();
                    rslt = "User Added Successfully";
                }
                this.CloseConnection();
            }

            return rslt;
        }

        /// <summary>
        /// Fetches Name and UserRole for one employee, so that the edit screen can be filled in.
        /// The result is a ten-slot array with [0] holding the Name and [1] the UserRole; both are
        /// null when no row matches, and the whole array is null when the connection cannot be
        /// opened.
        /// </summary>
        public string[] editusergo(string employeeid)
        {

            string[] savearray = new string[10];
            string query = "SELECT Name,UserRole FROM user where EmployeeId=@EmployeeId";
            List<string>[] list = new List<string>[10];
            list[0] = new List<string>();
            list[1] = new List<string>();

            if (this.OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@EmployeeId", employeeid);
                MySqlDataReader dataReader = cmd.ExecuteReader();

                while (dataReader.Read())
                {
                    list[0].Add(dataReader["Name"] + "");
                    list[1].Add(dataReader["UserRole"] + "");

                }
                dataReader.Close();
                this.CloseConnection();

                try
                {
                    // With no rows, the first index throws before anything is assigned, and the
                    // catch block returns the array with both slots still null.
                    savearray[0] = list[0][0];
                    savearray[1] = list[1][0];

                    return savearray;
                }
                catch
                {
                    return savearray;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Changes Name and UserRole of the user matched by EmployeeId. The success text is set as
        /// soon as the command runs, whatever the number of affected rows, and an empty string
        /// comes back when the connection cannot be opened.
        /// </summary>
        public string edituserapply(string empid, string name, string role)
        {
            rslt = "";
            if (this.OpenConnection() == true)
            {
                string query = "update user SET Name=@Name,UserRole=@UserRole where EmployeeId = @EmployeeId";
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@Name", name);
                cmd.Parameters.AddWithValue("@UserRole", role);
                cmd.Parameters.AddWithValue("@EmployeeId", empid);
                cmd.ExecuteNonQuery();
                
                rslt = "User Updated Successfully";
            }
            
            this.CloseConnection();
            
            return rslt;
        }

        /// <summary>
        /// Runs the same lookup as editusergo for the reset-password screen, with the same result
        /// layout: [0] Name, [1] UserRole, nulls when nothing matches, and null for the whole array
        /// when the connection cannot be opened.
        /// </summary>
        public string[] resetpasswordrgo(string employeeid)
        {

            string[] savearray = new string[10];
            string query = "SELECT Name,UserRole FROM user where EmployeeId=@EmployeeId";
            List<string>[] list = new List<string>[10];
            list[0] = new List<string>();
            list[1] = new List<string>();

            if (this.OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@EmployeeId", employeeid);
                MySqlDataReader dataReader = cmd.ExecuteReader();

                while (dataReader.Read())
                {
                    list[0].Add(dataReader["Name"] + "");
                    list[1].Add(dataReader["UserRole"] + "");

                }
                dataReader.Close();
                this.CloseConnection();

                try
                {
                    savearray[0] = list[0][0];
                    savearray[1] = list[1][0];

                    return savearray;
                }
                catch
                {
                    return savearray;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Changes only the Password column of the user matched by EmployeeId. It returns the
        /// success text once the command has run and an empty string when the connection cannot be
        /// opened.
        /// </summary>
        public string resetpasswordapply(string empid, string name, string role, string password)
        {
            rslt = "";
            if (this.OpenConnection() == true)
            {
                string query = "update user SET Password=@Password where EmployeeId = @EmployeeId";
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@Password", password);
                cmd.Parameters.AddWithValue("@EmployeeId", empid);
                cmd.ExecuteNonQuery();
                rslt = "Password Updated Successfully";
            }
            
            this.CloseConnection();
            return rslt;
        }

        /// <summary>
        /// Checks an employee id and password pair against the user table. On a match the returned
        /// ten-slot array holds Name in [0], WorkStation in [1], UserRole in [2] and EmployeeId in
        /// [3]; on no match every slot is null, and when the connection cannot be opened the result
        /// is null, so callers should test both.
        /// </summary>
        public string[] Login(string employeeid, string password)
        {
            string[] savearray = new string[10];
            string query = "SELECT * FROM user where EmployeeId=@EmployeeId and Password=@Password";
            List<string>[] list = new List<string>[10];
            list[0] = new List<string>();
            list[1] = new List<string>();
            list[2] = new List<string>();
            list[3] = new List<string>();
            list[4] = new List<string>();

            if (this.OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@EmployeeId", employeeid);
                cmd.Parameters.AddWithValue("@Password", password);
                MySqlDataReader dataReader = cmd.ExecuteReader();

                while (dataReader.Read())
                {
                    // SELECT * has to include an EmployeeId, Name, UserRole, Password and
                    // WorkStation column, otherwise reading by name throws.
                    list[0].Add(dataReader["EmployeeId"] + "");
                    list[1].Add(dataReader["Name"] + "");
                    list[2].Add(dataReader["UserRole"] + "");
                    list[3].Add(dataReader["Password"] + "");
                    list[4].Add(dataReader["WorkStation"] + "");

                }
                dataReader.Close();
                this.CloseConnection();

                try
                {
                    // The slot order differs from the column order read above. For a row (E1, Ann,
                    // Admin, pw, WS2) the result is ["Ann", "WS2", "Admin", "E1", null, ...].
                    savearray[0] = list[1][0];
                    savearray[1] = list[4][0];
                    savearray[2] = list[2][0];
                    savearray[3] = list[0][0];
                }
                catch
                {
                    // An empty result makes list[1][0] throw before any slot is filled, so the
                    // array returned here is all nulls.
                    return savearray;
                }
                return savearray;

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the scan details for the mastertable row matching the barcode; unlike updatetodb
        /// it matches on Barcode rather than GUID and also stores the scan station. There is no try
        /// block, so a failure in the update reaches the caller.
        /// </summary>
        public void insertdetails(string scanneddate,string starttime,string endtime,string scanstation, string pagesscanned, string noofpgsscanned,string path, string employeeid, string barcode,string rescandate)
        {
            string[] str = new string[10];

            List<string>[] list = new List<string>[10];
            list[0] = new List<string>();

            // A slash is always appended, for example "D:/scans" becomes "D:/scans/", so callers
            // should pass the path without a trailing separator.
            path = path + "/";

            if (OpenConnection() == true)
            {

                string query = "update mastertable SET ScannedDate = @ScannedDate,StartTime = @StartTime,EndTime = @EndTime,ScanStation = @ScanStation,ReScanDate=@ReScanDate,PagesScanned = @PagesScanned,NoOfPagesScanned = @NoOfPagesScanned,Path = @Path,EmployeeId=@EmployeeId where Barcode = @Barcode";
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@ScannedDate", scanneddate);
                cmd.Parameters.AddWithValue("@StartTime", starttime);
                cmd.Parameters.AddWithValue("@EndTime", endtime);
                cmd.Parameters.AddWithValue("@ScanStation", scanstation);
                cmd.Parameters.AddWithValue("@ReScanDate", rescandate);
                cmd.Parameters.AddWithValue("@PagesScanned", pagesscanned);
                cmd.Parameters.AddWithValue("@NoOfPagesScanned", noofpgsscanned);
                cmd.Parameters.AddWithValue("@Path", path);
                cmd.Parameters.AddWithValue("@EmployeeId", employeeid);
                cmd.Parameters.AddWithValue("@Barcode", barcode);
                cmd.ExecuteNonQuery();

                
            }
            CloseConnection();
        }

        /// <summary>
        /// Checks the InwardStatus of the booklet with the given barcode. It returns "1" when the
        /// status is 1, "Invalid Inward Status" for any other value, and an empty string when no
        /// row matches or the connection cannot be opened.
        /// </summary>
        public string inwardstatus(string bcde)
        {
            string[] str = new string[10];
            rslt = "";

            string query = "SELECT InwardStatus FROM mastertable where Barcode=@Barcode";
            List<string>[] list = new List<string>[10];
            list[0] = new List<string>();

            if (this.OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@Barcode", bcde);
                MySqlDataReader dataReader = cmd.ExecuteReader();


                while (dataReader.Read())
                {
                    list[0].Add(dataReader["InwardStatus"] + "");
                    // Reading list[0][0] on each pass means that, with several rows for one
                    // barcode, the first row's status decides the result every time.
                    str[0] = list[0][0];

                    // The comparison is on text, so only the exact string "1" counts as valid.
                    if (str[0] == "1")
                    {
                        rslt = str[0].ToString();
                    }
                    else
                    {
                        rslt = "Invalid Inward Status";
                    }
                }
                dataReader.Close();

                this.CloseConnection();
            }

            return rslt;

        }

        /// <summary>
        /// Builds a relative folder path from the booklet's batch, university, exam series, subject
        /// and question paper codes. It returns an empty string when the barcode is unknown or the
        /// connection cannot be opened.
        /// </summary>
        public string path(string bcd)
        {
            string[] str = new string[10];
            rslt = "";

            string query = "SELECT Batch,UniversityCode,ExamSeries,SubjectCode,QPCode,GUID FROM mastertable where Barcode=@Barcode";
            List<string>[] list = new List<string>[10];
            list[0] = new List<string>();
            list[1] = new List<string>();
            list[2] = new List<string>();
            list[3] = new List<string>();
            list[4] = new List<string>();
            list[5] = new List<string>();

            if (this.OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@Barcode", bcd);
                MySqlDataReader dataReader = cmd.ExecuteReader();


                while (dataReader.Read())
                {
                    list[0].Add(dataReader["Batch"] + "");
                    list[1].Add(dataReader["UniversityCode"] + "");
                    list[2].Add(dataReader["ExamSeries"] + "");
                    list[3].Add(dataReader["SubjectCode"] + "");
                    list[4].Add(dataReader["QPCode"] + "");
                    list[5].Add(dataReader["GUID"] + "");
                    // Each pass copies the first row's values, so with duplicate barcodes the path
                    // always comes from the first row read.
                    str[0] = list[0][0];
                    str[1] = list[1][0];
                    str[2] = list[2][0];
                    str[3] = list[3][0];
                    str[4] = list[4][0];
                    str[5] = list[5][0];

                    // Batch "B1", UniversityCode "U1", ExamSeries "E1", SubjectCode "S1" and
                    // QPCode "Q1" give "B1\U1\E1\S1_Q1\", with subject and paper code joined by an
                    // underscore and a trailing backslash.
                    rslt = str[0].ToString() + "\\" + str[1].ToString() + "\\" + str[2].ToString() + "\\" + str[3].ToString() + "_" + str[4].ToString() + "\\";
                }
                dataReader.Close();

                this.CloseConnection();
            }

            return rslt;

        }
        /// <summary>
        /// Runs a query text supplied by the caller and returns the filled table. When the
        /// connection cannot be opened the table is empty; when the query throws, the error is
        /// shown and null is returned.
        /// </summary>
        public DataTable dtfromquery(string query)
        {
            try
            {
                DataTable dt = new DataTable();
                if (this.OpenConnection() == true)
                {
                    using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                    {
                        da.Fill(dt);
                    }
                }
                CloseConnection();
                return dt;
            }
            catch (Exception e)
            {
                CloseConnection();
                MessageBox.Show( e.ToString());
                return null;
            }

        }
        /// <summary>
        /// Runs a caller-supplied query and returns the first column of every row as strings, in
        /// row order. An unopened connection gives an empty array, and an exception gives null
        /// after a dialog.
        /// </summary>
        public string[] arrowfromquery(string query)
        {
            try
            {
                DataTable dt = new DataTable();
                if (this.OpenConnection() == true)
                {
                    using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                    {
                        da.Fill(dt);
                    }
                }
                string[] arrstr = new string[dt.Rows.Count];
                for (int p = 0; p < dt.Rows.Count; p++)
                {
                    DataRow dr = dt.Rows[p];
                    // Only column 0 is read; further columns returned by the query are ignored,
                    // and a database NULL becomes an empty string.
                    arrstr[p] = dr[0].ToString();
                }
                CloseConnection();
                return arrstr;
            }
            catch (Exception a)
            {
                CloseConnection();
                MessageBox.Show(a.ToString());
                return null;
            }

        }
        /// <summary>
        /// Runs a caller-supplied query and returns every column of its first row as strings. When
        /// the query returns columns but no rows, accessing Rows[0] throws and the catch hands back
        /// an array of nulls sized to the column count; when the connection could not be opened,
        /// the table has no columns and the array is empty.
        /// </summary>
        public string[] arcolfromquery(string query)
        {
            DataTable dt = new DataTable();
            if (this.OpenConnection() == true)
            {
                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            string[] arrstr = new string[dt.Columns.Count];
            try
            {
                DataRow dr = dt.Rows[0];
                for (int p = 0; p < dt.Columns.Count; p++)
                {
                    // Values are copied in the query's column order, so the result has the same
                    // indexes as the SELECT list.
                    arrstr[p] = dt.Rows[0][p].ToString();
                }
                CloseConnection();
                return arrstr;
            }
            catch (Exception e)
            {
                CloseConnection();
                return arrstr;
            }

        }

        /// <summary>
        /// Returns the first cell of the first row as a string, or "No Value Found" when there is
        /// no row or the read fails. A caller cannot tell a stored value equal to that text from a
        /// missing value.
        /// </summary>
        public string strfromquery(string query)
        {
            
            DataTable dt = new DataTable();
            if (this.OpenConnection() == true)
            {
                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            try
            {
                string s = dt.Rows[0][0].ToString();
                CloseConnection();
                return s;
            }
            catch (Exception g)
            {
                CloseConnection();
                return "No Value Found";
            }

        }

        /// <summary>
        /// Builds a dictionary from two columns of a table: the colvalue column supplies the keys
        /// and the colkey column supplies the values, because they are selected in that order.
        /// </summary>
        public Dictionary<string, string> diccolfrddl(string colvalue, string colkey, string table)
        {
            string query = "select " + colvalue + "," + colkey + " from " + table;
            Dictionary<string, string> dict = new Dictionary<string, string>();
            DataTable dt = new DataTable();
            if (this.OpenConnection() == true)
            {
                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            try
            {
                string[] arrstr = new string[dt.Rows.Count];
                for (int p = 0; p < dt.Rows.Count; p++)
                {
                    DataRow dr = dt.Rows[p];

                    // A repeated key makes Add throw, and the catch returns the entries added up
                    // to that row. For rows (a,1), (b,2), (a,3) the result holds a→1 and b→2.
                    dict.Add(dr[0].ToString(), dr[1].ToString());
                }
                CloseConnection();
                return dict;
            }
            catch (Exception e)
            {
                CloseConnection();
                return dict;
            }

        }

        /// <summary>
        /// Drops the named table and reports the outcome as a message: the success text, the
        /// no-such-table text for error 1051, or an empty string when the connection cannot be
        /// opened. Any other MySqlException does not match the filter and reaches the caller.
        /// </summary>
        public string droptable(string tablename, string colname, string colvalue)
        {
            string Dropnt = string.Empty;
            string query = "DROP TABLE " + tablename;
            if (OpenConnection() == true)
            {
                
                MySqlCommand cmd = new MySqlCommand(query, connection);
                // DROP TABLE reports no affected rows; an unknown table (error 1051) throws instead.
                string result = "1";
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (MySqlException ex) when (ex.Number == 1051)
                {
                    result = "0";
                }

                if (result == "0")
                {
                    Dropnt = "There is no table in such name";
                }
                else
                {
                    Dropnt = "You have Succesfully Deleted the Table";
                }
            }
            CloseConnection();
            return Dropnt;
        }
        /// <summary>
        /// Deletes the rows whose given column equals colvalue and reports the affected-row count
        /// as a message; an empty string comes back when the connection cannot be opened.
        /// </summary>
        public string deleterow(string tablename, string colname, string colvalue)
        {
            string Dropnt = string.Empty;
            string query = "Delete from " + tablename + " where " + colname + " =@colvalue";
            if (OpenConnection() == true)
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@colvalue", colvalue);
                // The count is turned into text here so that it can be compared with "0" and
                // inserted into the message.
                string result = cmd.ExecuteNonQuery().ToString();

                if (result == "0")
                {
                    Dropnt = "None of the row affected";
                }
                else
                {
                    // With 3 rows removed the message reads "You have Succesfully Deleted 3datas
                    // from the table"; no space is added before the word.
                    Dropnt = "You have Succesfully Deleted " + result + "datas from the table";
                }
            }
            CloseConnection();
            return Dropnt;
        }




        /// <summary>
        /// Like GetDataTable, but exceptions are caught and shown, and the table is returned
        /// anyway: empty if the failure came before Fill, or partly filled if Fill itself failed.
        /// </summary>
        public DataTable selectallquery(string query)
        {
            DataTable dt = new DataTable();
            try
            {
               
                if (this.OpenConnection() == true)
                {
                    using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                    {
                        da.Fill(dt);
                    }
                    // CloseConnection is only reached here when the open succeeded; the catch
                    // block closes the connection on the failure path.
                    CloseConnection();
                }
            }
            catch (Exception e)
            {
                CloseConnection();
                MessageBox.Show(e.ToString());
            }
            return dt ;

        }

        /// <summary>
        /// Fills a table from a caller-supplied query with no error handling: any exception from
        /// the open or the fill reaches the caller, and an unopened connection gives an empty
        /// table.
        /// </summary>
        public DataTable GetDataTable(string query)
        {
            DataTable dt = new DataTable();
            if (this.OpenConnection() == true)
            {
                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
                CloseConnection();
            }
            return dt;
        }
        /// <summary>
        /// Runs a caller-supplied non-query statement and returns the affected-row count as text,
        /// for example "2". An empty string comes back when the connection could not be opened or
        /// the statement threw.
        /// </summary>
        public string   ExecuteQuery(string Query)
        {
            rslt = "";
            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand(Query, connection);
                     rslt = cmd.ExecuteNonQuery().ToString();

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            CloseConnection();
            return rslt;
        }

        /// <summary>
        /// Inserts a page-layout row for a university. The PageOrder argument is stored in the
        /// PageNo column, and University_ID is the only value passed as an int.
        /// </summary>
        public void InsertfrmSetting(string PageOrder, string PageCombine, string PageDesc, string PagePos, int University_ID)
        {
            if (this.OpenConnection() == true)
            {
                string query = "INSERT INTO tbl_Pages(PageCombine,PageDesc,PageNo,PagePos,University_ID)VALUES (@PageCombine,@PageDesc,@PageNo,@PagePos,@University_ID)";

                MySqlCommand cmd = new MySqlCommand(query, connection);

                cmd.Parameters.AddWithValue("@PageCombine", PageCombine);
                cmd.Parameters.AddWithValue("@PageDesc", PageDesc);
                cmd.Parameters.AddWithValue("@PageNo", PageOrder);
                cmd.Parameters.AddWithValue("@PagePos", PagePos);
                cmd.Parameters.AddWithValue("@University_ID", University_ID);

                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }
        /// <summary>
        /// Follows the same open, execute and close path as InsertfrmSetting, rewriting all five
        /// columns of the matched tbl_Pages row; nothing is returned and an open failure makes it
        /// do nothing.
        /// </summary>
        public void UpdatefrmSetting(string PageOrder, string PageCombine, string PageDesc, string PagePos, int University_ID)
        {
            if (this.OpenConnection() == true)
            {
                string query = "update tbl_Pages set PageCombine=@PageCombine,PageDesc=@PageDesc,PageNo=@PageNo,PagePos=@PagePos,University_ID=@University_ID where PageID=@PageID";

                MySqlCommand cmd = new MySqlCommand(query, connection);

                cmd.Parameters.AddWithValue("@PageCombine", PageCombine);
                cmd.Parameters.AddWithValue("@PageDesc", PageDesc);
                cmd.Parameters.AddWithValue("@PageNo", PageOrder);
                cmd.Parameters.AddWithValue("@PagePos", PagePos);
                cmd.Parameters.AddWithValue("@University_ID", University_ID);
                cmd.Parameters.AddWithValue("@PageID", PageOrder);

                int i = cmd.ExecuteNonQuery();

                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Deletes the tbl_Pages row whose PageID equals the value passed in as PageOrder.
        /// </summary>
        public void DeletefrmSetting(string PageOrder)
        {
            if (this.OpenConnection() == true)
            {
                string query = "delete from tbl_Pages where PageID=@PageID";

                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@PageID", PageOrder);
                int i = cmd.ExecuteNonQuery();
                cmd.Dispose();
                CloseConnection();
            }
        }

        /// <summary>
        /// Adds a user through the shared user procedure with the status flag "I"; UpdateUser sends
        /// the same parameters with "U". Errors are shown with their full text rather than thrown.
        /// </summary>
        public void InsertUser(string EmployeeID, string NAME, string UserRole, string PASSWORD, string MobileNo,string UserName)
        {
            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand("usp_insupduserdata", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pinEmployeeID", EmployeeID);
                    cmd.Parameters.AddWithValue("@pinname", NAME);
                    cmd.Parameters.AddWithValue("@pinUserRole", UserRole);
                    cmd.Parameters.AddWithValue("@pinpassword", PASSWORD);
                    cmd.Parameters.AddWithValue("@pinMobileNo", MobileNo);
                    cmd.Parameters.AddWithValue("@pinstatusflag", "I");
                    // The UserName argument is passed as the acting user, separate from EmployeeID
                    // and NAME, which describe the new account.
                    cmd.Parameters.AddWithValue("@pinuser", UserName);


                    int i = cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // The finally block closes the connection even after an exception; when the close
                // inside the if block has already run, this second close does nothing.
                CloseConnection();
            }
        }

        /// <summary>
        /// Updates a user through the same procedure and parameter set as the six-argument
        /// InsertUser; only the status flag differs, "U" here.
        /// </summary>
        public void UpdateUser(string EmployeeID, string NAME, string UserRole, string PASSWORD, string MobileNo, string UserName)
        {
            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand("usp_insupduserdata", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pinEmployeeID", EmployeeID);
                    cmd.Parameters.AddWithValue("@pinname", NAME);
                    cmd.Parameters.AddWithValue("@pinUserRole", UserRole);
                    cmd.Parameters.AddWithValue("@pinpassword", PASSWORD);
                    cmd.Parameters.AddWithValue("@pinMobileNo", MobileNo);
                    cmd.Parameters.AddWithValue("@pinstatusflag", "U");
                    cmd.Parameters.AddWithValue("@pinuser", UserName);

                    int i = cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Deletes the user row with the given EmployeeID, showing any error in a dialog; the
        /// finally block closes the connection on every path.
        /// </summary>
        public void UserDelete(string EmployeeID)
        {
            try
            {
                if (this.OpenConnection() == true)
                {
                    string query = "delete from USER where EmployeeID=@EmployeeID";
                    MySqlCommand cmd = new MySqlCommand(query, connection);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@EmployeeID", EmployeeID);
                    int i = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Writes a log entry with the user id, message and the local IP address from
        /// BusinessLogicLayer.GetLocalIPAddress. It returns the affected-row count, or -1 when the
        /// connection could not be opened or anything failed; unlike the other procedure callers it
        /// shows no dialog on failure.
        /// </summary>
        public int InsertLog(string UserID, string LogMessage)
        {
            int i = -1;
            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand("usp_InsertLog", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pinUserID", UserID);
                    cmd.Parameters.AddWithValue("@pinLogMessage", LogMessage);
                    cmd.Parameters.AddWithValue("@pinIPAddress", BusinessLogicLayer.GetLocalIPAddress());

                    i = cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed here, so a failing log write never interrupts the screen
                // that called it; the -1 return is the only sign of it.
                i = -1;
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }

        /// <summary>
        /// Copies each row of the given table into the scan database through
        /// usp_ScanInsertMasterData and returns the sum of affected rows. Before binding, empty
        /// cells in the numeric and date columns are replaced with defaults so that the conversions
        /// below succeed. There is no try block: a row that fails to convert or insert throws out
        /// of the method, and the rows before it stay inserted.
        /// </summary>
        public int InsertMasterData(DataTable dt)
        {
            int count = 0;
            // Each row is processed and sent on its own, and the defaults are written back into
            // the caller's table, so the DataTable is changed as a side effect.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each of these numeric columns gets "0" when empty, so the procedure receives a
                // number instead of an empty string.
                if (dt.Rows[i]["barcodepre"].ToString() == "")
                    dt.Rows[i]["barcodepre"] = "0";

                if (dt.Rows[i]["cbnoprefix"].ToString() == "")
                    dt.Rows[i]["cbnoprefix"] = "0";

                if (dt.Rows[i]["centre"].ToString() == "")
                    dt.Rows[i]["centre"] = "0";

                if (dt.Rows[i]["collegecod"].ToString() == "")
                    dt.Rows[i]["collegecod"] = "0";

                if (dt.Rows[i]["dt"].ToString() == "")
                    dt.Rows[i]["dt"] = "0";

                if (dt.Rows[i]["hpsl"].ToString() == "")
                    dt.Rows[i]["hpsl"] = "0";

                if (dt.Rows[i]["lot"].ToString() == "")
                    dt.Rows[i]["lot"] = "0";

                if (dt.Rows[i]["prn_slno"].ToString() == "")
                    dt.Rows[i]["prn_slno"] = "0";

                if (dt.Rows[i]["route"].ToString() == "")
                    dt.Rows[i]["route"] = "0";

                if (dt.Rows[i]["univexamid"].ToString() == "")
                    dt.Rows[i]["univexamid"] = "0";

                // The order of these three checks matters: "1" becomes "2" first, then "0" becomes
                // "1", and an empty value becomes "1". A row with "0" therefore ends as "1" and
                // not "2", because the "1" check has already run; reversing the first two checks
                // would turn "0" into "2".
                if (dt.Rows[i]["ManualEntry"].ToString() == "1")
                    dt.Rows[i]["ManualEntry"] = "2";

                if (dt.Rows[i]["ManualEntry"].ToString() == "0")
                    dt.Rows[i]["ManualEntry"] = "1";

                if (dt.Rows[i]["ManualEntry"].ToString() == "")
                    dt.Rows[i]["ManualEntry"] = "1";

                if (dt.Rows[i]["batch_status"].ToString() == "")
                    dt.Rows[i]["batch_status"] = "0";

                if (dt.Rows[i]["sequence_id"].ToString() == "")
                    dt.Rows[i]["sequence_id"] = "0";

                if (dt.Rows[i]["zip_status"].ToString() == "")
                    dt.Rows[i]["zip_status"] = "0";

                if (dt.Rows[i]["batch_assigned_by"].ToString() == "")
                    dt.Rows[i]["batch_assigned_by"] = "0";

                if (dt.Rows[i]["batch_sequence_id"].ToString() == "")
                    dt.Rows[i]["batch_sequence_id"] = "0";

                if (dt.Rows[i]["batch_status"].ToString() == "")
                    dt.Rows[i]["batch_status"] = "0";

                if (dt.Rows[i]["manualentry"].ToString() == "")
                    dt.Rows[i]["manualentry"] = "0";

                if (dt.Rows[i]["qa_assign_userid"].ToString() == "")
                    dt.Rows[i]["qa_assign_userid"] = "0";

                // An empty date is filled with the text of a default DateTime (DateTime.MinValue)
                // in the current culture's format, which Convert.ToDateTime later parses back
                // under the same culture.
                if (dt.Rows[i]["scanned_date"].ToString() == "")
                    dt.Rows[i]["scanned_date"] = new DateTime().ToString();


                if (dt.Rows[i]["rescan_date"].ToString() == "")
                    dt.Rows[i]["rescan_date"] = new DateTime().ToString();

                if (dt.Rows[i]["qc_cr_date"].ToString() == "")
                    dt.Rows[i]["qc_cr_date"] = new DateTime().ToString();

                if (dt.Rows[i]["startTIME"].ToString() == "")
                    dt.Rows[i]["startTIME"] = new DateTime().ToString();

                if (dt.Rows[i]["endTIME"].ToString() == "")
                    dt.Rows[i]["endTIME"] = new DateTime().ToString();

                if (dt.Rows[i]["batch_assigned_date"].ToString() == "")
                    dt.Rows[i]["batch_assigned_date"] = new DateTime().ToString();

                // The target connection string is read from the ScanDBConnection setting, not from
                // the DB* settings used by the shared connection, so rows go to a separate
                // database.
                String scon = System.Configuration.ConfigurationManager.AppSettings["ScanDBConnection"];

                // A new connection is opened and disposed for every row; the shared connection of
                // this instance is not used here.
                using (MySqlConnection objSConnection = new MySqlConnection(scon))
                {
                    using (MySqlCommand cmd = new MySqlCommand("usp_ScanInsertMasterData", objSConnection))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@pinprogramme", dt.Rows[i]["programme"].ToString());
                        cmd.Parameters.AddWithValue("@pinsemesteryear", dt.Rows[i]["semesteryear"].ToString());
                        cmd.Parameters.AddWithValue("@pinsemester", dt.Rows[i]["semester"].ToString());
                        cmd.Parameters.AddWithValue("@pinsubjectcode", dt.Rows[i]["subjectcode"].ToString());
                        cmd.Parameters.AddWithValue("@pinqpcode", dt.Rows[i]["qpcode"].ToString());
                        cmd.Parameters.AddWithValue("@pinbarcode", dt.Rows[i]["barcode"].ToString());
                        cmd.Parameters.AddWithValue("@pinbundleno", dt.Rows[i]["bundleno"].ToString());
                        cmd.Parameters.AddWithValue("@pinsequenceid", dt.Rows[i]["sequenceid"].ToString());
                        cmd.Parameters.AddWithValue("@pininwardstatus", dt.Rows[i]["inwardstatus"].ToString());
                        cmd.Parameters.AddWithValue("@pinscanneddate", dt.Rows[i]["scanneddate"].ToString());
                        // These conversions throw FormatException for text that is not a date in
                        // the current culture; empty values have already been replaced above.
                        cmd.Parameters.AddWithValue("@pinstartTIME", Convert.ToDateTime(dt.Rows[i]["startTIME"].ToString()));
                        cmd.Parameters.AddWithValue("@pinendTIME", Convert.ToDateTime(dt.Rows[i]["endTIME"].ToString()));
                        cmd.Parameters.AddWithValue("@pinscanstation", dt.Rows[i]["scanstation"].ToString());
                        cmd.Parameters.AddWithValue("@pinrescandate", dt.Rows[i]["rescandate"].ToString());
                        cmd.Parameters.AddWithValue("@pinguid", dt.Rows[i]["guid"].ToString());
                        cmd.Parameters.AddWithValue("@pinpagesscanned", dt.Rows[i]["pagesscanned"].ToString());
                        cmd.Parameters.AddWithValue("@pinnoofpagesscanned", dt.Rows[i]["noofpagesscanned"].ToString());
                        cmd.Parameters.AddWithValue("@pinpath", dt.Rows[i]["path"].ToString());
                        cmd.Parameters.AddWithValue("@pinemployeeid", dt.Rows[i]["employeeid"].ToString());
                        cmd.Parameters.AddWithValue("@pinbatch", dt.Rows[i]["batch"].ToString());
                        cmd.Parameters.AddWithValue("@pinuniversitycode", dt.Rows[i]["universitycode"].ToString());
                        cmd.Parameters.AddWithValue("@pinexamseries", dt.Rows[i]["examseries"].ToString());

                        cmd.Parameters.AddWithValue("@pinabno", dt.Rows[i]["abno"].ToString());
                        cmd.Parameters.AddWithValue("@pinacademicye", dt.Rows[i]["academicye"].ToString());
                        cmd.Parameters.AddWithValue("@pinabnoprefix", dt.Rows[i]["abnoprefix"].ToString());
                        cmd.Parameters.AddWithValue("@pinbar2d", dt.Rows[i]["bar2d"].ToString());
                        cmd.Parameters.AddWithValue("@pinbarcode1", dt.Rows[i]["barcode1"].ToString());
                        cmd.Parameters.AddWithValue("@pinbarcodepre", dt.Rows[i]["barcodepre"].ToString());
                        cmd.Parameters.AddWithValue("@pinbranchcode", dt.Rows[i]["branchcode"].ToString());
                        cmd.Parameters.AddWithValue("@pinbranchfull", dt.Rows[i]["branchfull"].ToString());
                        cmd.Parameters.AddWithValue("@pincbno", dt.Rows[i]["cbno"].ToString());
                        cmd.Parameters.AddWithValue("@pincbnoprefix", dt.Rows[i]["cbnoprefix"].ToString());
                        cmd.Parameters.AddWithValue("@pincentre", dt.Rows[i]["centre"].ToString());
                        cmd.Parameters.AddWithValue("@pincentrename", dt.Rows[i]["centrename"].ToString());
                        cmd.Parameters.AddWithValue("@pincollegecod", dt.Rows[i]["collegecod"].ToString());
                        cmd.Parameters.AddWithValue("@pincollegeful", dt.Rows[i]["collegeful"].ToString());
                        cmd.Parameters.AddWithValue("@pincolour", dt.Rows[i]["colour"].ToString());
                        cmd.Parameters.AddWithValue("@pindt", dt.Rows[i]["dt"].ToString());
                        cmd.Parameters.AddWithValue("@pinexamdate", dt.Rows[i]["examdate"].ToString());
                        cmd.Parameters.AddWithValue("@pinexammonyr", dt.Rows[i]["exammonyr"].ToString());
                        cmd.Parameters.AddWithValue("@pinexamname", dt.Rows[i]["examname"].ToString());
                        cmd.Parameters.AddWithValue("@pinhpsl", dt.Rows[i]["hpsl"].ToString());
                        cmd.Parameters.AddWithValue("@pinlot", dt.Rows[i]["lot"].ToString());
                        cmd.Parameters.AddWithValue("@pinm", dt.Rows[i]["m"].ToString());
                        cmd.Parameters.AddWithValue("@pinprn_slno", dt.Rows[i]["prn_slno"].ToString());
                        cmd.Parameters.AddWithValue("@pinprogramme1", dt.Rows[i]["programme1"].ToString());
                        cmd.Parameters.AddWithValue("@pinroute", dt.Rows[i]["route"].ToString());
                        cmd.Parameters.AddWithValue("@pinsemestery", dt.Rows[i]["semestery"].ToString());
                        cmd.Parameters.AddWithValue("@pinsittingnam", dt.Rows[i]["sittingnam"].ToString());
                        cmd.Parameters.AddWithValue("@pinsittingtim", dt.Rows[i]["sittingtim"].ToString());
                        cmd.Parameters.AddWithValue("@pinstudfullna", dt.Rows[i]["studfullna"].ToString());
                        cmd.Parameters.AddWithValue("@pinstudregno", dt.Rows[i]["studregno"].ToString());
                        cmd.Parameters.AddWithValue("@pinsubjectnam", dt.Rows[i]["subjectnam"].ToString());
                        cmd.Parameters.AddWithValue("@pinunivexamid", dt.Rows[i]["univexamid"].ToString());
                        cmd.Parameters.AddWithValue("@pinunivexamty", dt.Rows[i]["univexamty"].ToString());
                        cmd.Parameters.AddWithValue("@pinsequence_id", dt.Rows[i]["sequence_id"].ToString());
                        cmd.Parameters.AddWithValue("@pinscanned_date", Convert.ToDateTime(dt.Rows[i]["scanned_date"].ToString()));
                        cmd.Parameters.AddWithValue("@pinstart_TIME", dt.Rows[i]["start_TIME"].ToString());
                        cmd.Parameters.AddWithValue("@pinend_TIME", dt.Rows[i]["end_TIME"].ToString());
                        cmd.Parameters.AddWithValue("@pinrescan_date", Convert.ToDateTime(dt.Rows[i]["rescan_date"].ToString()));
                        cmd.Parameters.AddWithValue("@pinzip_status", dt.Rows[i]["zip_status"].ToString());
                        cmd.Parameters.AddWithValue("@pinserial_code_year", dt.Rows[i]["serial_code_year"].ToString());
                        cmd.Parameters.AddWithValue("@pinbatch_no", dt.Rows[i]["batch_no"].ToString());
                        cmd.Parameters.AddWithValue("@pinbatch_assigned_by", dt.Rows[i]["batch_assigned_by"].ToString());
                        cmd.Parameters.AddWithValue("@pinbatch_assigned_date", Convert.ToDateTime(dt.Rows[i]["batch_assigned_date"].ToString()));
                        cmd.Parameters.AddWithValue("@pinbatch_sequence_id", dt.Rows[i]["batch_sequence_id"].ToString());
                        // batch_status and manualentry are converted to Int16, so values outside
                        // -32768 to 32767 or non-numeric text throw before the row is sent.
                        cmd.Parameters.AddWithValue("@pinbatch_status", Convert.ToInt16(dt.Rows[i]["batch_status"].ToString()));
                        cmd.Parameters.AddWithValue("@pinqastatus", dt.Rows[i]["qastatus"].ToString());
                        cmd.Parameters.AddWithValue("@pinrescanrequest", dt.Rows[i]["rescanrequest"].ToString());
                        cmd.Parameters.AddWithValue("@pinsubjectname", dt.Rows[i]["subjectname"].ToString());
                        cmd.Parameters.AddWithValue("@pinmanualentry", Convert.ToInt16(dt.Rows[i]["manualentry"].ToString()));
                        cmd.Parameters.AddWithValue("@pinperson_added", dt.Rows[i]["person_added"].ToString());
                        cmd.Parameters.AddWithValue("@pincomment_value", dt.Rows[i]["comment_value"].ToString());
                        cmd.Parameters.AddWithValue("@pinqc_cr_date", Convert.ToDateTime(dt.Rows[i]["qc_cr_date"].ToString()));
                        cmd.Parameters.AddWithValue("@pinqa_assign_userid", dt.Rows[i]["qa_assign_userid"].ToString());

                        objSConnection.Open();
                        // Each row adds the count reported by the procedure, so two rows affecting
                        // one row each give a total of 2.
                        count = count + cmd.ExecuteNonQuery();

                        objSConnection.Close();
                    }
                }

            }

            // Returns 0 for an empty table, since no command runs.
            return count;
        }

        /// <summary>
        /// Same field defaults and the same parameter list as InsertMasterData, but it calls
        /// usp_ScanUpdateMasterData and connects with settings from
        /// BusinessLogicLayer.LoadSettingValues. It returns the total affected-row count, and
        /// errors reach the caller just as they do in InsertMasterData.
        /// </summary>
        public int UpdateMasterData(DataTable dt)
        {
            int count = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["barcodepre"].ToString() == "")
                    dt.Rows[i]["barcodepre"] = "0";

                if (dt.Rows[i]["cbnoprefix"].ToString() == "")
                    dt.Rows[i]["cbnoprefix"] = "0";

                if (dt.Rows[i]["centre"].ToString() == "")
                    dt.Rows[i]["centre"] = "0";

                if (dt.Rows[i]["collegecod"].ToString() == "")
                    dt.Rows[i]["collegecod"] = "0";

                if (dt.Rows[i]["dt"].ToString() == "")
                    dt.Rows[i]["dt"] = "0";

                if (dt.Rows[i]["hpsl"].ToString() == "")
                    dt.Rows[i]["hpsl"] = "0";

                if (dt.Rows[i]["lot"].ToString() == "")
                    dt.Rows[i]["lot"] = "0";

                if (dt.Rows[i]["prn_slno"].ToString() == "")
                    dt.Rows[i]["prn_slno"] = "0";

                if (dt.Rows[i]["route"].ToString() == "")
                    dt.Rows[i]["route"] = "0";

                if (dt.Rows[i]["univexamid"].ToString() == "")
                    dt.Rows[i]["univexamid"] = "0";

                // As in InsertMasterData, "1" is mapped to "2" before "0" is mapped to "1", so a
                // "0" ends as "1".
                if (dt.Rows[i]["ManualEntry"].ToString() == "1")
                    dt.Rows[i]["ManualEntry"] = "2";

                if (dt.Rows[i]["ManualEntry"].ToString() == "0")
                    dt.Rows[i]["ManualEntry"] = "1";

                if (dt.Rows[i]["ManualEntry"].ToString() == "")
                    dt.Rows[i]["ManualEntry"] = "1";

                if (dt.Rows[i]["batch_status"].ToString() == "")
                    dt.Rows[i]["batch_status"] = "0";

                if (dt.Rows[i]["sequence_id"].ToString() == "")
                    dt.Rows[i]["sequence_id"] = "0";

                if (dt.Rows[i]["zip_status"].ToString() == "")
                    dt.Rows[i]["zip_status"] = "0";

                if (dt.Rows[i]["batch_assigned_by"].ToString() == "")
                    dt.Rows[i]["batch_assigned_by"] = "0";

                if (dt.Rows[i]["batch_sequence_id"].ToString() == "")
                    dt.Rows[i]["batch_sequence_id"] = "0";

                if (dt.Rows[i]["batch_status"].ToString() == "")
                    dt.Rows[i]["batch_status"] = "0";

                if (dt.Rows[i]["manualentry"].ToString() == "")
                    dt.Rows[i]["manualentry"] = "0";

                if (dt.Rows[i]["qa_assign_userid"].ToString() == "")
                    dt.Rows[i]["qa_assign_userid"] = "0";

                if (dt.Rows[i]["scanned_date"].ToString() == "")
                    dt.Rows[i]["scanned_date"] = new DateTime().ToString();


                if (dt.Rows[i]["rescan_date"].ToString() == "")
                    dt.Rows[i]["rescan_date"] = new DateTime().ToString();

                if (dt.Rows[i]["qc_cr_date"].ToString() == "")
                    dt.Rows[i]["qc_cr_date"] = new DateTime().ToString();
                
                if (dt.Rows[i]["startTIME"].ToString() == "")
                    dt.Rows[i]["startTIME"]=new DateTime().ToString();

                if (dt.Rows[i]["endTIME"].ToString() == "")
                    dt.Rows[i]["endTIME"]=new DateTime().ToString();
                
                if (dt.Rows[i]["batch_assigned_date"].ToString() == "")
                    dt.Rows[i]["batch_assigned_date"]=new DateTime().ToString();

                // The server connection string is rebuilt from five settings for every row. For
                // host "h", port "3306", database "d", user "u" and password "p" it reads
                // "SERVER=h;PORT=3306;DATABASE=d;UID=u;PASSWORD=p;".
                String scon = "SERVER=" + BusinessLogicLayer.LoadSettingValues("ServerDBHostName") + ";PORT=" + BusinessLogicLayer.LoadSettingValues("ServerDBHostPort") + ";DATABASE=" + BusinessLogicLayer.LoadSettingValues("ServerDBName") + ";UID=" + BusinessLogicLayer.LoadSettingValues("ServerDBUserName") + ";PASSWORD=" + BusinessLogicLayer.LoadSettingValues("ServerDBPassword") + ";";

                using (MySqlConnection objSConnection = new MySqlConnection(scon))
                {
                    using (MySqlCommand cmd = new MySqlCommand("usp_ScanUpdateMasterData", objSConnection))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@pinprogramme", dt.Rows[i]["programme"].ToString());
                        cmd.Parameters.AddWithValue("@pinsemesteryear", dt.Rows[i]["semesteryear"].ToString());
                        cmd.Parameters.AddWithValue("@pinsemester", dt.Rows[i]["semester"].ToString());
                        cmd.Parameters.AddWithValue("@pinsubjectcode", dt.Rows[i]["subjectcode"].ToString());
                        cmd.Parameters.AddWithValue("@pinqpcode", dt.Rows[i]["qpcode"].ToString());
                        cmd.Parameters.AddWithValue("@pinbarcode", dt.Rows[i]["barcode"].ToString());
                        cmd.Parameters.AddWithValue("@pinbundleno", dt.Rows[i]["bundleno"].ToString());
                        cmd.Parameters.AddWithValue("@pinsequenceid", dt.Rows[i]["sequenceid"].ToString());
                        cmd.Parameters.AddWithValue("@pininwardstatus", dt.Rows[i]["inwardstatus"].ToString());
                        cmd.Parameters.AddWithValue("@pinscanneddate", dt.Rows[i]["scanneddate"].ToString());
                        cmd.Parameters.AddWithValue("@pinstartTIME", Convert.ToDateTime(dt.Rows[i]["startTIME"].ToString()));
                        cmd.Parameters.AddWithValue("@pinendTIME", Convert.ToDateTime(dt.Rows[i]["endTIME"].ToString()));
                        cmd.Parameters.AddWithValue("@pinscanstation", dt.Rows[i]["scanstation"].ToString());
                        cmd.Parameters.AddWithValue("@pinrescandate", dt.Rows[i]["rescandate"].ToString());
                        cmd.Parameters.AddWithValue("@pinguid", dt.Rows[i]["guid"].ToString());
                        cmd.Parameters.AddWithValue("@pinpagesscanned", dt.Rows[i]["pagesscanned"].ToString());
                        cmd.Parameters.AddWithValue("@pinnoofpagesscanned", dt.Rows[i]["noofpagesscanned"].ToString());
                        cmd.Parameters.AddWithValue("@pinpath", dt.Rows[i]["path"].ToString());
                        cmd.Parameters.AddWithValue("@pinemployeeid", dt.Rows[i]["employeeid"].ToString());
                        cmd.Parameters.AddWithValue("@pinbatch", dt.Rows[i]["batch"].ToString());
                        cmd.Parameters.AddWithValue("@pinuniversitycode", dt.Rows[i]["universitycode"].ToString());
                        cmd.Parameters.AddWithValue("@pinexamseries", dt.Rows[i]["examseries"].ToString());

                        cmd.Parameters.AddWithValue("@pinabno", dt.Rows[i]["abno"].ToString());
                        cmd.Parameters.AddWithValue("@pinacademicye", dt.Rows[i]["academicye"].ToString());
                        cmd.Parameters.AddWithValue("@pinabnoprefix", dt.Rows[i]["abnoprefix"].ToString());
                        cmd.Parameters.AddWithValue("@pinbar2d", dt.Rows[i]["bar2d"].ToString());
                        cmd.Parameters.AddWithValue("@pinbarcode1", dt.Rows[i]["barcode1"].ToString());
                        cmd.Parameters.AddWithValue("@pinbarcodepre", dt.Rows[i]["barcodepre"].ToString());
                        cmd.Parameters.AddWithValue("@pinbranchcode", dt.Rows[i]["branchcode"].ToString());
                        cmd.Parameters.AddWithValue("@pinbranchfull", dt.Rows[i]["branchfull"].ToString());
                        cmd.Parameters.AddWithValue("@pincbno", dt.Rows[i]["cbno"].ToString());
                        cmd.Parameters.AddWithValue("@pincbnoprefix", dt.Rows[i]["cbnoprefix"].ToString());
                        cmd.Parameters.AddWithValue("@pincentre", dt.Rows[i]["centre"].ToString());
                        cmd.Parameters.AddWithValue("@pincentrename", dt.Rows[i]["centrename"].ToString());
                        cmd.Parameters.AddWithValue("@pincollegecod", dt.Rows[i]["collegecod"].ToString());
                        cmd.Parameters.AddWithValue("@pincollegeful", dt.Rows[i]["collegeful"].ToString());
                        cmd.Parameters.AddWithValue("@pincolour", dt.Rows[i]["colour"].ToString());
                        cmd.Parameters.AddWithValue("@pindt", dt.Rows[i]["dt"].ToString());
                        cmd.Parameters.AddWithValue("@pinexamdate", dt.Rows[i]["examdate"].ToString());
                        cmd.Parameters.AddWithValue("@pinexammonyr", dt.Rows[i]["exammonyr"].ToString());
                        cmd.Parameters.AddWithValue("@pinexamname", dt.Rows[i]["examname"].ToString());
                        cmd.Parameters.AddWithValue("@pinhpsl", dt.Rows[i]["hpsl"].ToString());
                        cmd.Parameters.AddWithValue("@pinlot", dt.Rows[i]["lot"].ToString());
                        cmd.Parameters.AddWithValue("@pinm", dt.Rows[i]["m"].ToString());
                        cmd.Parameters.AddWithValue("@pinprn_slno", dt.Rows[i]["prn_slno"].ToString());
                        cmd.Parameters.AddWithValue("@pinprogramme1", dt.Rows[i]["programme1"].ToString());
                        cmd.Parameters.AddWithValue("@pinroute", dt.Rows[i]["route"].ToString());
                        cmd.Parameters.AddWithValue("@pinsemestery", dt.Rows[i]["semestery"].ToString());
                        cmd.Parameters.AddWithValue("@pinsittingnam", dt.Rows[i]["sittingnam"].ToString());
                        cmd.Parameters.AddWithValue("@pinsittingtim", dt.Rows[i]["sittingtim"].ToString());
                        cmd.Parameters.AddWithValue("@pinstudfullna", dt.Rows[i]["studfullna"].ToString());
                        cmd.Parameters.AddWithValue("@pinstudregno", dt.Rows[i]["studregno"].ToString());
                        cmd.Parameters.AddWithValue("@pinsubjectnam", dt.Rows[i]["subjectnam"].ToString());
                        cmd.Parameters.AddWithValue("@pinunivexamid", dt.Rows[i]["univexamid"].ToString());
                        cmd.Parameters.AddWithValue("@pinunivexamty", dt.Rows[i]["univexamty"].ToString());
                        cmd.Parameters.AddWithValue("@pinsequence_id", dt.Rows[i]["sequence_id"].ToString());
                        cmd.Parameters.AddWithValue("@pinscanned_date", Convert.ToDateTime(dt.Rows[i]["scanned_date"].ToString()));
                        cmd.Parameters.AddWithValue("@pinstart_TIME", dt.Rows[i]["start_TIME"].ToString());
                        cmd.Parameters.AddWithValue("@pinend_TIME", dt.Rows[i]["end_TIME"].ToString());
                        cmd.Parameters.AddWithValue("@pinrescan_date", Convert.ToDateTime(dt.Rows[i]["rescan_date"].ToString()));
                        cmd.Parameters.AddWithValue("@pinzip_status", dt.Rows[i]["zip_status"].ToString());
                        cmd.Parameters.AddWithValue("@pinserial_code_year", dt.Rows[i]["serial_code_year"].ToString());
                        cmd.Parameters.AddWithValue("@pinbatch_no", dt.Rows[i]["batch_no"].ToString());
                        cmd.Parameters.AddWithValue("@pinbatch_assigned_by", dt.Rows[i]["batch_assigned_by"].ToString());
                        cmd.Parameters.AddWithValue("@pinbatch_assigned_date", Convert.ToDateTime(dt.Rows[i]["batch_assigned_date"].ToString()));
                        cmd.Parameters.AddWithValue("@pinbatch_sequence_id", dt.Rows[i]["batch_sequence_id"].ToString());
                        cmd.Parameters.AddWithValue("@pinbatch_status", Convert.ToInt16(dt.Rows[i]["batch_status"].ToString()));
                        cmd.Parameters.AddWithValue("@pinqastatus", dt.Rows[i]["qastatus"].ToString());
                        cmd.Parameters.AddWithValue("@pinrescanrequest", dt.Rows[i]["rescanrequest"].ToString());
                        cmd.Parameters.AddWithValue("@pinsubjectname", dt.Rows[i]["subjectname"].ToString());
                        cmd.Parameters.AddWithValue("@pinmanualentry", Convert.ToInt16(dt.Rows[i]["manualentry"].ToString()));
                        cmd.Parameters.AddWithValue("@pinperson_added", dt.Rows[i]["person_added"].ToString());
                        cmd.Parameters.AddWithValue("@pincomment_value", dt.Rows[i]["comment_value"].ToString());
                        cmd.Parameters.AddWithValue("@pinqc_cr_date", Convert.ToDateTime(dt.Rows[i]["qc_cr_date"].ToString()));
                        cmd.Parameters.AddWithValue("@pinqa_assign_userid", dt.Rows[i]["qa_assign_userid"].ToString());

                        // Opened just before the command and closed right after it, so each row
                        // uses its own short-lived session on the server.
                        objSConnection.Open();
                        count = count + cmd.ExecuteNonQuery();

                        objSConnection.Close();
                    }
                }

            }

            return count;
        }

        /// <summary>
        /// Runs a caller-supplied non-query statement on the server database described by the
        /// ServerDB* settings and returns the affected-row count. There is no catch, so connection
        /// or SQL errors reach the caller.
        /// </summary>
        public int ExecuteServerQuery(string Query)
        {
            int Result = 0;

            String scon = "SERVER=" + BusinessLogicLayer.LoadSettingValues("ServerDBHostName") + ";PORT=" + BusinessLogicLayer.LoadSettingValues("ServerDBHostPort") + ";DATABASE=" + BusinessLogicLayer.LoadSettingValues("ServerDBName") + ";UID=" + BusinessLogicLayer.LoadSettingValues("ServerDBUserName") + ";PASSWORD=" + BusinessLogicLayer.LoadSettingValues("ServerDBPassword") + ";";
            using (MySqlConnection objSConnection = new MySqlConnection(scon))
            {
                MySqlCommand cmd = new MySqlCommand(Query, objSConnection);
                objSConnection.Open();
                Result = cmd.ExecuteNonQuery();

                objSConnection.Close();
            }

            return Result;
        }

        /// <summary>
        /// Releases the shared connection. The Insert_tbl_* and master-data methods close their own
        /// connections themselves, so only the shared one needs releasing here.
        /// </summary>
        public void Dispose()
        {
            connection.Dispose();
            GC.Collect();
            GC.SuppressFinalize(this);

        }
        
        /// <summary>
        /// Records a scanned file through usp_insscannfilenname and returns the affected-row count,
        /// or -1 when the connection could not be opened or the call failed.
        /// </summary>
        public int InsertScannedScript(string pinfilename, string pinfilesize, string pinuserid,string pinfilepath,int pinnoofvaluations)
        {
            int i = -1;
            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand("usp_insscannfilenname", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pinfilename", pinfilename);
                    cmd.Parameters.AddWithValue("@pinfilesize", pinfilesize);
                    cmd.Parameters.AddWithValue("@pinuserid", pinuserid);
                    cmd.Parameters.AddWithValue("@pinfilepath", pinfilepath);
                    // Page count 0, download status 1 and empty remarks are always sent for a new
                    // file; only name, size, user, path and the number of valuations come from the
                    // caller.
                    cmd.Parameters.AddWithValue("@pinfilepages", 0);
                    cmd.Parameters.AddWithValue("@pinfiledownloadstatus", 1);
                    cmd.Parameters.AddWithValue("@pinfiledownloadremarks", "");
                    cmd.Parameters.AddWithValue("@pinnoofvaluations", pinnoofvaluations);
                  

                    i = cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }

        /// <summary>
        /// Asks usp_win_GetNewScript for the next script to value for a user and subject, and
        /// returns the result set. It returns null, not an empty table, when the connection could
        /// not be opened or the call failed, because the table is only created inside the if block.
        /// </summary>
        public DataTable GetNewScript(int pin_user_id,int pin_subid)
        {
            DataTable dt = null;
            try
            {
                if (this.OpenConnection() == true)
                {
                    using (MySqlCommand cmd = new MySqlCommand("usp_win_GetNewScript", connection))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.AddWithValue("@pin_user_id", pin_user_id);
                        cmd.Parameters.AddWithValue("@pin_subid", pin_subid);

                        using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                        {
                            dt = new DataTable();
                            da.Fill(dt);
                        }
                    }
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return dt;
        }


        /// <summary>
        /// Saves one question's mark through usp_win_updquestion_marks and returns the affected-row
        /// count, or -1 when the connection could not be opened or the call failed.
        /// </summary>
        public int updquestion_marks(int pin_total_marks_info_id, int pin_paper_question_info_id, String pin_marks,int pin_valuator_id,int pin_userid,int pin_status)
        {
            int i = -1;
            // A null mark is replaced by the four-letter text NULL before binding, so the
            // parameter always carries a string value.
            pin_marks=pin_marks == null ? "NULL" :pin_marks;
            try
            {
                if (this.OpenConnection() == true)
                {
                    
                    MySqlCommand cmd = new MySqlCommand("usp_win_updquestion_marks", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_total_marks_info_id", pin_total_marks_info_id);
                    cmd.Parameters.AddWithValue("@pin_paper_question_info_id", pin_paper_question_info_id);
                    cmd.Parameters.AddWithValue("@pin_marks", pin_marks);
                    cmd.Parameters.AddWithValue("@pin_valuator_id", pin_valuator_id);
                    cmd.Parameters.AddWithValue("@pin_userid", pin_userid);
                    cmd.Parameters.AddWithValue("@pin_status", pin_status);

                    i = Convert.ToInt32(cmd.ExecuteNonQuery());

                    cmd.Dispose();
                    CloseConnection();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }
        /// <summary>
        /// Stores one annotation on a script, with its text and its start and end coordinates, and
        /// returns the affected-row count or -1 on any failure.
        /// </summary>
        public int insannotations(int pin_user_id, int pin_scriptID, String pin_Anno, int pin_XposFrom, int pin_YposFrom, int pin_XposTo, int pin_YPosTo)
        {
            int i = -1;
            try
            {
                if (this.OpenConnection() == true)
                {

                    MySqlCommand cmd = new MySqlCommand("usp_win_insannotations", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_user_id", pin_user_id);
                    cmd.Parameters.AddWithValue("@pin_scriptID", pin_scriptID);
                    cmd.Parameters.AddWithValue("@pin_Anno", pin_Anno);
                    cmd.Parameters.AddWithValue("@pin_XposFrom", pin_XposFrom);
                    cmd.Parameters.AddWithValue("@pin_YposFrom", pin_YposFrom);
                    cmd.Parameters.AddWithValue("@pin_XposTo", pin_XposTo);
                    cmd.Parameters.AddWithValue("@pin_YPosTo", pin_YPosTo);

                    i = Convert.ToInt32(cmd.ExecuteNonQuery());

                    cmd.Dispose();
                    CloseConnection();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }

        /// <summary>
        /// Saves a comment for one question of a script through usp_win_insquestion_comments; the
        /// result is the affected-row count, or -1 when nothing ran.
        /// </summary>
        public int insquestion_comments(int pin_user_id, int pin_mcmi_script_info_id, int pin_mcmi_question_no, String pin_mcmi_comment)
        {
            int i = -1;
            try
            {
                if (this.OpenConnection() == true)
                {

                    MySqlCommand cmd = new MySqlCommand("usp_win_insquestion_comments", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_user_id", pin_user_id);
                    cmd.Parameters.AddWithValue("@pin_mcmi_script_info_id", pin_mcmi_script_info_id);
                    cmd.Parameters.AddWithValue("@pin_mcmi_question_no", pin_mcmi_question_no);
                    cmd.Parameters.AddWithValue("@pin_mcmi_comment", pin_mcmi_comment);

                    i = Convert.ToInt32(cmd.ExecuteNonQuery());

                    cmd.Dispose();

                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }

        /// <summary>
        /// Stores a script's total marks, time taken, valuator, valuation centre, status and client
        /// IP. Total marks and time taken are passed as strings, as given by the caller. It returns
        /// the affected-row count, or -1 after a failure.
        /// </summary>
        public int updtotal_marks(int pin_user_id, int pin_mtmi_script_info_id, String pin_mtmi_total_marks,String pin_mtmi_time_taken,int pin_mtmi_valuator_info_id,int pin_mtmi_valuation_center_id,int pin_mtmi_status,string pin_ip)
        {
            int i = -1;
            try
            {
                if (this.OpenConnection() == true)
                {

                    MySqlCommand cmd = new MySqlCommand("usp_win_updtotal_marks", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                  
                    cmd.Parameters.AddWithValue("@pin_user_id", pin_user_id);
                    cmd.Parameters.AddWithValue("@pin_mtmi_script_info_id", pin_mtmi_script_info_id);
                    cmd.Parameters.AddWithValue("@pin_mtmi_total_marks", pin_mtmi_total_marks);
                    cmd.Parameters.AddWithValue("@pin_mtmi_time_taken", pin_mtmi_time_taken);
                    cmd.Parameters.AddWithValue("@pin_mtmi_valuator_info_id", pin_mtmi_valuator_info_id);
                    cmd.Parameters.AddWithValue("@pin_mtmi_valuation_center_id", pin_mtmi_valuation_center_id);
                    cmd.Parameters.AddWithValue("@pin_mtmi_status", pin_mtmi_status);
                    cmd.Parameters.AddWithValue("@pin_ip", pin_ip);

                    i = Convert.ToInt32(cmd.ExecuteNonQuery());

                    cmd.Dispose();

                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }

        /// <summary>
        /// Updates a script's valuation status, its saved scroll position and its comment,
        /// returning the affected-row count or -1 when the connection could not be opened or the
        /// call failed.
        /// </summary>
        public int updscript_val(int pin_user_id, int pin_mtmi_info_id, int pin_mtmi_status, int pin_mtmi_vscroll_pos, string pin_mtmi_script_comment)
        {
            int i = -1;
            try
            {
                if (this.OpenConnection() == true)
                {

                    MySqlCommand cmd = new MySqlCommand("usp_win_updscript_val", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_user_id", pin_user_id);
                    cmd.Parameters.AddWithValue("@pin_mtmi_info_id", pin_mtmi_info_id);
                    cmd.Parameters.AddWithValue("@pin_mtmi_status", pin_mtmi_status);
                    cmd.Parameters.AddWithValue("@pin_mtmi_vscroll_pos", pin_mtmi_vscroll_pos);
                    cmd.Parameters.AddWithValue("@pin_mtmi_script_comment", pin_mtmi_script_comment);

                    i = Convert.ToInt32(cmd.ExecuteNonQuery());

                    cmd.Dispose();

                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }


        /// <summary>
        /// Saves the marks string for a script through usp_win_updmarks_string and returns the
        /// affected-row count or -1.
        /// </summary>
        public int updmarks_string(int pin_user_id, int pin_msd_script_info_id, string pin_msd_marks_string_data)
        {
            int i = -1;
            try
            {
                if (this.OpenConnection() == true)
                {

                    MySqlCommand cmd = new MySqlCommand("usp_win_updmarks_string", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pin_user_id", pin_user_id);
                    // The script id argument is bound under the parameter name
                    // @pin_mtmi_script_info_id.
                    cmd.Parameters.AddWithValue("@pin_mtmi_script_info_id", pin_msd_script_info_id);
                    cmd.Parameters.AddWithValue("@pin_msd_marks_string_data", pin_msd_marks_string_data);

                    i = Convert.ToInt32(cmd.ExecuteNonQuery());

                    cmd.Dispose();

                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }


        /// <summary>
        /// Copies one downloaded script row into the local tables through usp_ins_tbl_scripts, on a
        /// separate connection built from connectionString. It returns the affected-row count, or
        /// -1 when anything fails, after showing the error.
        /// </summary>
        public int Insert_tbl_script(DataRow dr, int pin_user_id)
        {
            int i = -1;
            try
            {
                // A fresh connection with the shared settings is used, so these inserts do not
                // open or close the shared connection while they run.
                using (MySqlConnection objSConnection = new MySqlConnection(connectionString))
                {
                    MySqlCommand cmd = new MySqlCommand("usp_ins_tbl_scripts", objSConnection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_mrsi_info_id", dr["mrsi_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_subject_mapping_info_id", dr["mrsi_subject_mapping_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_guid", dr["mrsi_guid"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_valuation_center_info_id", dr["mrsi_valuation_center_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_barcode", dr["mrsi_barcode"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_batch_no", dr["mrsi_batch_no"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_status", dr["mrsi_status"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_script_path", dr["mrsi_script_path"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_when_scanned", dr["mrsi_when_scanned"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_when_keyed", dr["mrsi_when_keyed"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_script_valuation_level_info_id", dr["mrsi_script_valuation_level_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_script_comment", dr["mrsi_script_comment"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_valuation_type", dr["mrsi_valuation_type"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_scan_center", dr["mrsi_scan_center"].ToString());
                    // The three date columns go through Convert.ToDateTime: an empty or
                    // unparseable cell throws FormatException, which the catch shows before -1 is
                    // returned.
                    cmd.Parameters.AddWithValue("@pin_mrsi_val_cent_alloted_date", Convert.ToDateTime(dr["mrsi_val_cent_alloted_date"].ToString()));
                    cmd.Parameters.AddWithValue("@pin_mrsi_val_cent_alloted_datetime", Convert.ToDateTime(dr["mrsi_val_cent_alloted_datetime"].ToString()));                  
                    cmd.Parameters.AddWithValue("@pin_mrsi_script_val_path", dr["mrsi_script_val_path"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_file_pages", dr["mrsi_file_pages"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_file_size", dr["mrsi_file_size"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_file_download_status", dr["mrsi_file_download_status"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_file_download_remarks", dr["mrsi_file_download_remarks"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mrsi_file_download_date", Convert.ToDateTime(dr["mrsi_file_download_date"].ToString()));
                    cmd.Parameters.AddWithValue("@pin_user_id", pin_user_id);                    

                    objSConnection.Open();
                    i = cmd.ExecuteNonQuery();

                    cmd.Dispose();

                    objSConnection.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // This closes the shared connection, not objSConnection; the using block has
                // already disposed the separate one.
                CloseConnection();
            }
            return i;
        }

        /// <summary>
        /// Inserts one total-marks row through usp_ins_tbl_total_marks on a separate connection.
        /// The creator id comes from pin_user_id and not from the row; the result is the
        /// affected-row count or -1.
        /// </summary>
        public int Insert_tbl_total_marks(DataRow dr, int pin_user_id)
        {
            int i = -1;
            try
            {
                using (MySqlConnection objSConnection = new MySqlConnection(connectionString))
                {
                    MySqlCommand cmd = new MySqlCommand("usp_ins_tbl_total_marks", objSConnection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_mtmi_info_id", dr["mtmi_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mtmi_script_info_id", dr["mtmi_script_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mtmi_created_by", pin_user_id);
                    cmd.Parameters.AddWithValue("@pin_mtmi_barcode", dr["mtmi_barcode"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mtmi_subject_info_id", dr["mtmi_subject_info_id"].ToString());
                   
                    objSConnection.Open();
                    i = cmd.ExecuteNonQuery();

                    cmd.Dispose();

                    objSConnection.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }
        /// <summary>
        /// Inserts one question-marks row on a separate connection; as with total marks, the
        /// created-by value comes from pin_user_id and every other value from the row's columns,
        /// passed as text.
        /// </summary>
        public int Insert_tbl_question_marks(DataRow dr, int pin_user_id)
        {
            int i = -1;
            try
            {
                using (MySqlConnection objSConnection = new MySqlConnection(connectionString))
                {
                    MySqlCommand cmd = new MySqlCommand("usp_ins_tbl_question_marks", objSConnection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_mqmi_info_id", dr["mqmi_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mqmi_paper_question_info_id", dr["mqmi_paper_question_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mqmi_total_marks_info_id", dr["mqmi_total_marks_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mqmi_created_by", pin_user_id);
                    cmd.Parameters.AddWithValue("@pin_mqmi_script_info_id", dr["mqmi_script_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_tbl_question_markscol", dr["tbl_question_markscol"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mqmi_subject_mapping_info_id", dr["mqmi_subject_mapping_info_id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_mqmi_mssi_qid", dr["mqmi_mssi_qid"].ToString());
                   
                    objSConnection.Open();
                    i = cmd.ExecuteNonQuery();

                    cmd.Dispose();

                    objSConnection.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }

        /// <summary>
        /// Inserts a marks-string row keyed by the row's id and script id, using its own
        /// connection, and returns the affected-row count or -1 after a failure.
        /// </summary>
        public int Insert_tbl_marks_string(DataRow dr, int pin_user_id)
        {
            int i = -1;
            try
            {
                using (MySqlConnection objSConnection = new MySqlConnection(connectionString))
                {
                    MySqlCommand cmd = new MySqlCommand("usp_ins_tbl_marks_string", objSConnection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_id", dr["id"].ToString());
                    cmd.Parameters.AddWithValue("@pin_msd_script_info_id", dr["msd_script_info_id"].ToString());
                   
                    objSConnection.Open();
                    i = cmd.ExecuteNonQuery();

                    cmd.Dispose();

                    objSConnection.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }


        /// <summary>
        /// Calls usp_insscannfilenname_lastval with a script id and a role id and returns the
        /// affected-row count, or -1 when the connection could not be opened or the call failed.
        /// </summary>
        public int GenerateLastVal(int pinsctiptid, int pinvalidroleid)
        {

            int i = -1;
            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand("usp_insscannfilenname_lastval", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pinsctiptid", pinsctiptid);
                    cmd.Parameters.AddWithValue("@pinvalidroleid", pinvalidroleid);
            

                    i = cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }

        /// <summary>
        /// Returns the gsmi_master_id of every mastertable row with InwardStatus 4 and qastatus 1;
        /// an empty table comes back if the connection cannot be opened.
        /// </summary>
        public DataTable GetMasterTable()
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT gsmi_master_id FROM mastertable WHERE InwardStatus=4 AND qastatus=1";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }
            CloseConnection();
            return dt;
        }
        
        /// <summary>
        /// Passes one gsmi_master_id, as a string, to usp_insscanmastertable and returns the
        /// affected-row count, or -1 when nothing ran.
        /// </summary>
        public int InsertTbleScript(string gsmi_master_id)
        {

            int i = -1;
            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand("usp_insscanmastertable", connection);
                    cmd.CommandType = CommandType.StoredProcedure;                   
                    cmd.Parameters.AddWithValue("@pingsmi_master_id", gsmi_master_id);
                    
                    i = cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return i;
        }

        /// <summary>
        /// Loads every row of tbl_settingsnew ordered by rid, so callers can rely on a stable row
        /// order between calls.
        /// </summary>
        public DataTable LoadSettings()
        {
            DataTable dt = new DataTable();

            if (this.OpenConnection() == true)
            {
                string query = "SELECT * FROM tbl_settingsnew ORDER BY rid";

                using (MySqlDataAdapter da = new MySqlDataAdapter(query, connection))
                {
                    da.Fill(dt);
                }
            }

            CloseConnection();
            return dt;

        }


        /// <summary>
        /// Posts the given table as indented JSON to clsStaticBookScan.BaseWebAPI and returns the
        /// reply parsed as a DataTable. It returns null and shows "Unable to reach Server ..." when
        /// the request fails or the status code is not a success.
        /// </summary>
        public static async Task<DataTable> CheckUserSession(string Url, DataTable dtTemp)
        {
            DataTable resulttable = null;
            using (var client = new HttpClient())
            {
                // The table is serialized by Json.NET as an array of row objects and sent as UTF-8
                // with the application/json content type.
                var task = client.PostAsync(clsStaticBookScan.BaseWebAPI, new StringContent(JsonConvert.SerializeObject(dtTemp, Newtonsoft.Json.Formatting.Indented), System.Text.Encoding.UTF8, "application/json"));
                try
                {
                    // Reading Result waits for the post to finish; a non-success status makes
                    // EnsureSuccessStatusCode throw, which the catch below handles like a network
                    // failure.
                    var response = task.Result.EnsureSuccessStatusCode();
                    if (response != null)
                    {
                        string jsonString = await response.Content.ReadAsStringAsync();
                        // The reply must be a JSON array of objects; each property name becomes a
                        // column and each object a row.
                        resulttable = JsonConvert.DeserializeObject<DataTable>(jsonString);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to reach Server ...", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return resulttable;
        }  

        /// <summary>
        /// Same request and reply handling as CheckUserSession, but the Url argument is appended to
        /// the base address as plain text, with no separator added: a base ending in "api/" and Url
        /// "Login" give "api/Login".
        /// </summary>
        public static async Task<DataTable> CallWebAPI(string Url, DataTable dtTemp)
        {
            DataTable resulttable = null;
            using (var client = new HttpClient())
            {
                var task = client.PostAsync(clsStaticBookScan.BaseWebAPI + Url, new StringContent(JsonConvert.SerializeObject(dtTemp, Newtonsoft.Json.Formatting.Indented), System.Text.Encoding.UTF8, "application/json"));

                try
                {
                    var response = task.Result.EnsureSuccessStatusCode();
                    if (response != null)
                    {
                        string jsonString = await response.Content.ReadAsStringAsync();
                        resulttable = JsonConvert.DeserializeObject<DataTable>(jsonString);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to reach Server ...", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            return resulttable;
        }

        /// <summary>
        /// Fetches the next script for a QC user and script profile through usp_GetQCNewScript. It
        /// returns null when the connection could not be opened or the call failed, and otherwise a
        /// table named "Test1" holding the result set.
        /// </summary>
        public DataTable GetQCNewScript(int pin_UserID, string pin_ScriptProfile)
        {
            DataTable dt = null;
            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand("usp_GetQCNewScript", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_UserID", pin_UserID);
                    cmd.Parameters.AddWithValue("@pin_scriptprofile", pin_ScriptProfile);
                    dt = new DataTable();
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                    {
                        dt.TableName = "Test1";
                        da.Fill(dt);
                    }
                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
            return dt;
        }

        /// <summary>
        /// Sets the QA status, the assigned user and a comment for one master row through
        /// usp_UpdateQCUpdateStatus; errors are shown in a dialog and nothing is returned.
        /// </summary>
        public void UpdateQCUpdateStatus(int pin_gsmi_master_id, int pin_qastatus , int pin_qa_assign_userid, string pin_comment_value)
        {
            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand("usp_UpdateQCUpdateStatus", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pin_gsmi_master_id", pin_gsmi_master_id);
                    cmd.Parameters.AddWithValue("@pin_qastatus", pin_qastatus);
                    cmd.Parameters.AddWithValue("@pin_qa_assign_userid", pin_qa_assign_userid);
                    cmd.Parameters.AddWithValue("@pin_comment_value", pin_comment_value);

                    int i = cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Creates or updates a user through usp_Ins_Upd_UserCreation and reports the outcome in a
        /// one-column table named "test1". The single row holds the affected-row count as text on
        /// success or "Failed" after an exception; when the connection cannot be opened the table
        /// has no rows.
        /// </summary>
        public DataTable InsUpdateUserdata(string pin_valuatorid,string pin_UserName, string pin_LoginId, string pin_MobileNo, string pin_Password, string pin_RoleID, string pin_SubjectId, string pin_CollegeID, string pin_Email, string pin_UserId,string pin_CenterId, string pin_intext, string pin_val, string pin_naval, string pin_lval,string pin_activestatus)
        {
            
            String result = "-1";

            DataTable dt2 = new DataTable();
            dt2.TableName = "test1";
            dt2.Columns.Add("result", typeof(System.String));

            try
            {
                if (this.OpenConnection() == true)
                {
                    MySqlCommand cmd = new MySqlCommand("usp_Ins_Upd_UserCreation", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@pin_UserName", pin_UserName);
                    cmd.Parameters.AddWithValue("@pin_LoginId", pin_LoginId);
                    cmd.Parameters.AddWithValue("@pin_MobileNo", pin_MobileNo);
                    cmd.Parameters.AddWithValue("@pin_Password", pin_Password);
                    cmd.Parameters.AddWithValue("@pin_RoleID", pin_RoleID);
                    cmd.Parameters.AddWithValue("@pin_SubjectId", pin_SubjectId);
                    cmd.Parameters.AddWithValue("@pin_CollegeID", pin_CollegeID);
                    cmd.Parameters.AddWithValue("@pin_Email", pin_Email);
                    cmd.Parameters.AddWithValue("@pin_UserId", pin_UserId);
                    // The valuator id is sent under the procedure parameter
                    // @pin_mrli_login_info_id.
                    cmd.Parameters.AddWithValue("@pin_mrli_login_info_id", pin_valuatorid);
                    cmd.Parameters.AddWithValue("@pin_CenterID", pin_CenterId);
                                       
                    cmd.Parameters.AddWithValue("@pin_intext", pin_intext);
                    cmd.Parameters.AddWithValue("@pin_val", pin_val);
                    cmd.Parameters.AddWithValue("@pin_naval", pin_naval);
                    cmd.Parameters.AddWithValue("@pin_lval", pin_lval);
                    cmd.Parameters.AddWithValue("@pin_activestatus", pin_activestatus);

                    result = cmd.ExecuteNonQuery().ToString();
                    // The count is added as a string, since the result column is declared as
                    // String.
                    dt2.Rows.Add(result);


                    cmd.Dispose();
                    CloseConnection();
                }
            }
            catch (Exception ex)
            {
                // A failed call still returns a table of the same shape, so callers can read the
                // single result cell in either case.
                dt2.Rows.Add("Failed");
            }

            // Closes the connection on every path, including after the catch.
            CloseConnection();
            return dt2;
        }
    }    




}
