/*
 * The TestDll methods, all except fnAdd, each wrap one Oracle stored procedure: they send string
 * arguments as inputs and return the procedure's output value as a string or a bool. Each call
 * takes its own new connection from DBInfo.getErpConn and creates a command on it. It then opens
 * the connection, names the procedure, adds VarChar parameters of size 100 and runs
 * ExecuteNonQuery. Finally it reads the output parameter's Value through ToString and closes the
 * connection in finally. Nothing is kept between calls, so the methods can be called in any order.
 * Exceptions are caught rather than thrown: depending on the method, a failure returns "-9", the
 * exception message, or false.
 */
using System;
using System.Data.OracleClient;
using System.Data;

namespace MyTestDll
{
    /// <summary>
    /// Its methods keep no state between calls: each database method builds and discards its own
    /// connection and command, so one instance can serve repeated calls.
    /// </summary>
    public class TestDll
    {   

        /// <summary>
        /// Never assigned or read.
        /// </summary>
        OracleCommand sqlCmd = null;
        /// <summary>
        /// Never assigned or read.
        /// </summary>
        OracleDataReader odrReader = null;

        /// <summary>
        /// Returns the int sum of its two arguments and touches no database.
        /// </summary>
        public int fnAdd(int iAdd1, int iAdd2)
        {
            // In C#'s default unchecked context the sum wraps on overflow, e.g. int.MaxValue + 1
            // gives int.MinValue; a build with checked arithmetic would throw OverflowException
            // instead.
            return iAdd1 + iAdd2;
        }

        /// <summary>
        /// Sends v_sn, v_test_station and v_emp_id to the check procedure and returns its
        /// v_test_result output as text. The v_test_result argument only seeds the output
        /// parameter. Any exception returns the fixed string "-9", not the message, so the caller
        /// cannot tell one failure cause from another.
        /// </summary>
        public string Sp_Check_Pcbasn(string v_sn,string v_test_station, string v_emp_id, string v_test_result)
        {
            
            // DBInfo hands every call a new connection, so concurrent calls from different
            // threads don't open, use and close the same object.
            OracleConnection dbConn = DBInfo.getErpConn;
            // Every step from CreateCommand through reading the output is inside try, so an
            // unreachable database, a missing procedure or a failed conversion all end in the
            // catch instead of reaching the caller.
            try
            {
                // The command is created on the still-closed connection; it only runs after Open
                // below has succeeded.
                OracleCommand selectCmd = dbConn.CreateCommand();

                // The connection is only opened when it is not already open.
                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Check_Pcbasn";
                //添加参数
                selectCmd.Parameters.Add("v_sn", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                // Parameters.Add returns the new parameter, so Direction is set inline; the name
                // indexer then finds that same parameter to set its Value.
                selectCmd.Parameters["v_sn"].Value = v_sn;
                //添加参数
                selectCmd.Parameters.Add("v_test_station", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_test_station"].Value = v_test_station;
                //添加参数
                selectCmd.Parameters.Add("v_emp_id", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_emp_id"].Value = v_emp_id;
                //添加参数及可接值的变数
                selectCmd.Parameters.Add("v_test_result", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                // With the direction set to Output, this starting value is not what the procedure
                // receives; after ExecuteNonQuery the parameter's Value holds what the procedure
                // wrote.
                selectCmd.Parameters["v_test_result"].Value = v_test_result;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // If the procedure leaves the output null, Value is DBNull.Value and its ToString
                // gives an empty string, so the method returns "" rather than throwing.
                string Result = selectCmd.Parameters["v_test_result"].Value.ToString();

                v_test_result = Result;
                return v_test_result;
                

                
            }
            catch (Exception e)
            {
                v_test_result = e.Message;
                // Unlike most of the other methods, this one does not return the exception's
                // message, so "-9" is the only sign of failure the caller receives.
                return "-9";
            }
            finally
            {
                // Runs on success and on failure, so this call's connection is closed after every
                // call.
                dbConn.Close();

            }
        }

        /// <summary>
        /// Sends v_po_no and v_seid and returns the procedure's v_sn output. On failure it returns
        /// the exception message itself, so the same string carries either a result or an error
        /// text with no marker telling them apart.
        /// </summary>
        public string Sp_Get_sn_BySeid(string v_po_no, string v_seid, string v_sn)
        {

            // The connection is local to this call, so nothing from a previous or concurrent call
            // can affect its state.
            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                // getErpConn constructs a new OracleConnection each time, so State is Closed here
                // and Open always runs.
                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Get_sn_BySeid";
                //添加参数
                selectCmd.Parameters.Add("v_po_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_po_no"].Value = v_po_no;
                //添加参数
                selectCmd.Parameters.Add("v_seid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_seid"].Value = v_seid;
                //添加参数
                selectCmd.Parameters.Add("v_sn", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                // The caller's v_sn argument only seeds this output parameter and is never sent to
                // the procedure.
                selectCmd.Parameters["v_sn"].Value = v_sn;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                    // A null v_sn output arrives as DBNull and becomes an empty string here.
                    string Result = selectCmd.Parameters["v_sn"].Value.ToString();

                    v_sn = Result;
                    return v_sn;

            }
            catch (Exception e)
            {
                v_sn = e.Message;
                // This returns the exception's message text in place of a v_sn value.
                return v_sn;
            }
            finally
            {
                // Closes this call's connection only.
                dbConn.Close();

            }
        }

        /// <summary>
        /// Works like Sp_Get_sn_BySeid, with an extra v_device input, and calls its own procedure.
        /// It returns the v_sn output, or the exception message on failure.
        /// </summary>
        public string Sp_Get_Sn_Byseid_Device(string v_po_no, string v_seid, string v_device, string v_sn)
        {

            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                // Always opens, for the same reason as in Sp_Get_sn_BySeid.
                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Get_Sn_Byseid_Device";
                //添加参数
                selectCmd.Parameters.Add("v_po_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_po_no"].Value = v_po_no;
                //添加参数
                selectCmd.Parameters.Add("v_seid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_seid"].Value = v_seid;
                //添加参数
                selectCmd.Parameters.Add("v_device", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_device"].Value = v_device;
                //添加参数
                selectCmd.Parameters.Add("v_sn", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_sn"].Value = v_sn;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // Result is read only after ExecuteNonQuery has returned, when the output
                // parameter has been filled.
                string Result = selectCmd.Parameters["v_sn"].Value.ToString();

                v_sn = Result;
                return v_sn;

            }
            catch (Exception e)
            {
                v_sn = e.Message;
                return v_sn;
            }
            finally
            {
                // Runs after the catch has chosen its return value. Close on a connection that
                // never opened does not throw, so a failed Open still returns through the catch.
                dbConn.Close();

            }
        }

        /// <summary>
        /// Sends v_po_no, v_uid and v_seid and returns the v_card output. On failure it returns the
        /// exception message.
        /// </summary>
        public string Sp_Get_Card_ByUID(string v_po_no,string v_uid, string v_seid, string v_card)
        {

            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                // Like the other methods, the command is tied to this call's own connection and is
                // not reused after the call returns.
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Get_Card_ByUID";
                //添加参数
                selectCmd.Parameters.Add("v_po_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_po_no"].Value = v_po_no;
                //添加参数
                selectCmd.Parameters.Add("v_uid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_uid"].Value = v_uid;
                //添加参数
                selectCmd.Parameters.Add("v_seid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_seid"].Value = v_seid;
                //添加参数
                selectCmd.Parameters.Add("v_card", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                // The v_card argument only seeds this output parameter; the procedure's value
                // replaces it after execution.
                selectCmd.Parameters["v_card"].Value = v_card;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // An empty string here means the procedure wrote a null v_card.
                string Result = selectCmd.Parameters["v_card"].Value.ToString();

                v_card = Result;
                return v_card;

            }
            catch (Exception e)
            {
                v_card = e.Message;
                return v_card;
            }
            finally
            {
                dbConn.Close();

            }
        }

        /// <summary>
        /// The same as Sp_Get_Card_ByUID without the v_uid input, calling its own procedure; it
        /// returns v_card or the exception message.
        /// </summary>
        public string Sp_Get_Card_Byseid(string v_po_no,  string v_seid, string v_card)
        {

            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Get_Card_Byseid";
                //添加参数
                selectCmd.Parameters.Add("v_po_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_po_no"].Value = v_po_no;
                //添加参数
                selectCmd.Parameters.Add("v_seid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_seid"].Value = v_seid;
                //添加参数
                selectCmd.Parameters.Add("v_card", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_card"].Value = v_card;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // Value is converted with ToString, so the result is always text whatever type the
                // provider gives back.
                string Result = selectCmd.Parameters["v_card"].Value.ToString();

                v_card = Result;
                return v_card;

            }
            catch (Exception e)
            {
                v_card = e.Message;
                return v_card;
            }
            finally
            {
                dbConn.Close();

            }
        }

        /// <summary>
        /// Sends v_po_no and v_emi and returns the v_sn output. The flow matches Sp_Get_sn_BySeid;
        /// only the second input's name and the procedure called differ.
        /// </summary>
        public string Sp_Get_sn_ByEMI(string v_po_no, string v_emi, string v_sn)
        {

            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Get_sn_ByEMI";
                //添加参数
                selectCmd.Parameters.Add("v_po_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_po_no"].Value = v_po_no;
                //添加参数
                selectCmd.Parameters.Add("v_emi", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_emi"].Value = v_emi;
                //添加参数
                selectCmd.Parameters.Add("v_sn", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_sn"].Value = v_sn;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // DBNull becomes "" here, as in the other lookups.
                string Result = selectCmd.Parameters["v_sn"].Value.ToString();

                v_sn = Result;
                return v_sn;

            }
            catch (Exception e)
            {
                v_sn = e.Message;
                return v_sn;
            }
            finally
            {
                dbConn.Close();

            }
        }



        /// <summary>
        /// Passes nine inputs to the procedure named Sp_Upload_Pcbasn, whose name differs from this
        /// method's, and returns its v_test_result output. As in Sp_Check_Pcbasn, any exception
        /// returns "-9" rather than the message.
        /// </summary>
        public string Sp_Upload_Result_Infor(string v_sn, string v_test_flag, string v_emp_id, string v_pc_name, string v_test_station,string v_po_no,string v_itemname,string v_project,string v_seid,string v_test_result)
        {

            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                // The command is created before the connection opens; ExecuteNonQuery only runs
                // after Open has succeeded.
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Upload_Pcbasn";
                //添加参数
                selectCmd.Parameters.Add("v_sn", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_sn"].Value = v_sn;
                //添加参数
                selectCmd.Parameters.Add("v_test_flag", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_test_flag"].Value = v_test_flag;
                //添加参数
                selectCmd.Parameters.Add("v_emp_id", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_emp_id"].Value = v_emp_id;
                //添加参数
                selectCmd.Parameters.Add("v_pc_name", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_pc_name"].Value = v_pc_name;
                //添加参数
                selectCmd.Parameters.Add("v_test_station", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_test_station"].Value = v_test_station;

                //添加参数
                selectCmd.Parameters.Add("v_po_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_po_no"].Value = v_po_no;

                //添加参数
                selectCmd.Parameters.Add("v_itemname", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_itemname"].Value = v_itemname;

                //添加参数
                selectCmd.Parameters.Add("v_project", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_project"].Value = v_project;

                //添加参数
                selectCmd.Parameters.Add("v_seid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_seid"].Value = v_seid;

                //添加参数及可接值的变数
                selectCmd.Parameters.Add("v_test_result", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                // v_test_result is the only Output here; all nine other parameters are Input.
                selectCmd.Parameters["v_test_result"].Value = v_test_result;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // The returned text is whatever the procedure wrote, or "" when it wrote null.
                string Result = selectCmd.Parameters["v_test_result"].Value.ToString();

                v_test_result = Result;
                return v_test_result;

            }
            catch (Exception e)
            {
                v_test_result = e.Message;
                // "-9" is the only failure signal, as in Sp_Check_Pcbasn.
                return "-9";
            }
            finally
            {
                dbConn.Close();

            }
        }


        /// <summary>
        /// Has the same nine inputs, the same v_test_result output and the same "-9" failure code
        /// as Sp_Upload_Result_Infor, but calls Sp_Upload_Pcbasn2. The two methods build their
        /// parameter lists separately, so a change to one does not change the other.
        /// </summary>
        public string Sp_Upload_Result_Infor2(string v_sn, string v_test_flag, string v_emp_id, string v_pc_name, string v_test_station, string v_po_no, string v_itemname, string v_project, string v_seid, string v_test_result)
        {

            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Upload_Pcbasn2";
                //添加参数
                selectCmd.Parameters.Add("v_sn", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_sn"].Value = v_sn;
                //添加参数
                selectCmd.Parameters.Add("v_test_flag", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_test_flag"].Value = v_test_flag;
                //添加参数
                selectCmd.Parameters.Add("v_emp_id", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_emp_id"].Value = v_emp_id;
                //添加参数
                selectCmd.Parameters.Add("v_pc_name", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_pc_name"].Value = v_pc_name;
                //添加参数
                selectCmd.Parameters.Add("v_test_station", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_test_station"].Value = v_test_station;

                //添加参数
                selectCmd.Parameters.Add("v_po_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_po_no"].Value = v_po_no;

                //添加参数
                selectCmd.Parameters.Add("v_itemname", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_itemname"].Value = v_itemname;

                //添加参数
                selectCmd.Parameters.Add("v_project", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_project"].Value = v_project;

                //添加参数
                selectCmd.Parameters.Add("v_seid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_seid"].Value = v_seid;

                //添加参数及可接值的变数
                selectCmd.Parameters.Add("v_test_result", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_test_result"].Value = v_test_result;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // Read after execution, as in Sp_Upload_Result_Infor.
                string Result = selectCmd.Parameters["v_test_result"].Value.ToString();

                v_test_result = Result;
                return v_test_result;

            }
            catch (Exception e)
            {
                v_test_result = e.Message;
                return "-9";
            }
            finally
            {
                dbConn.Close();

            }
        }

        /// <summary>
        /// Sends v_sn_no, v_seid, v_card_no and v_ip to SP_GETSN_TOBE_PRINT and returns its
        /// v_result text, or the exception message on failure.
        /// </summary>
        public string Sp_Getsn_Tobe_Print(string v_sn_no, string v_seid, string v_card_no, string v_ip, string v_result)
        {
            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.SP_GETSN_TOBE_PRINT";
                //添加参数
                selectCmd.Parameters.Add("v_sn_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_sn_no"].Value = v_sn_no;
                //添加参数
                selectCmd.Parameters.Add("v_seid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_seid"].Value = v_seid;
                //添加参数
                selectCmd.Parameters.Add("v_card_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_card_no"].Value = v_card_no;
                //添加参数
                selectCmd.Parameters.Add("v_ip", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_ip"].Value = v_ip;

                //添加参数及可接值的变数
                selectCmd.Parameters.Add("v_result", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                // The v_result argument only seeds the output and is replaced after
                // ExecuteNonQuery.
                selectCmd.Parameters["v_result"].Value = v_result;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // The caller receives this text as is, with no check of its content.
                string Result = selectCmd.Parameters["v_result"].Value.ToString();

                v_result = Result;
                return v_result;

            }
            catch (Exception e)
            {
                v_result = e.Message;
                return v_result;
            }
            finally
            {
                dbConn.Close();

            }
        }

        /// <summary>
        /// The same as Sp_Getsn_Tobe_Print, with an extra v_iccid input added between v_card_no and
        /// v_ip, and it calls SP_GETSN_TOBE_PRINT_ICCID. It returns v_result, or the exception
        /// message on failure.
        /// </summary>
        public string Sp_Getsn_Tobe_Print_iccid(string v_sn_no, string v_seid, string v_card_no, string v_iccid, string v_ip, string v_result)
        {
            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.SP_GETSN_TOBE_PRINT_ICCID";
                //添加参数
                selectCmd.Parameters.Add("v_sn_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_sn_no"].Value = v_sn_no;
                //添加参数
                selectCmd.Parameters.Add("v_seid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_seid"].Value = v_seid;
                //添加参数
                selectCmd.Parameters.Add("v_card_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_card_no"].Value = v_card_no;

                //添加参数
                selectCmd.Parameters.Add("v_iccid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_iccid"].Value = v_iccid;

                //添加参数
                selectCmd.Parameters.Add("v_ip", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_ip"].Value = v_ip;

                //添加参数及可接值的变数
                selectCmd.Parameters.Add("v_result", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_result"].Value = v_result;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // A null v_result comes back as an empty string.
                string Result = selectCmd.Parameters["v_result"].Value.ToString();

                v_result = Result;
                return v_result;

            }
            catch (Exception e)
            {
                v_result = e.Message;
                return v_result;
            }
            finally
            {
                dbConn.Close();

            }
        }


        /// <summary>
        /// Sends only v_ip and turns the procedure's v_result text into a bool that is true only
        /// when the text is exactly "1". Anything else returns false: an empty string from a null
        /// output, "01", "1 " or any exception. So false does not tell a failed call from a
        /// procedure that reported another value.
        /// </summary>
        public bool Sp_Delete_Tobe_Print(string v_ip, string v_result)
        {
            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Delete_Tobe_Print";

                //添加参数
                selectCmd.Parameters.Add("v_ip", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_ip"].Value = v_ip;

                //添加参数及可接值的变数
                selectCmd.Parameters.Add("v_result", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_result"].Value = v_result;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // The output is converted to text first, so DBNull becomes "" and fails the "1"
                // test below.
                string Result = selectCmd.Parameters["v_result"].Value.ToString();

                v_result = Result;
                // String == compares ordinally and case-sensitively with no trimming, e.g. "1"
                // gives true while " 1" and "" give false.
                if (v_result == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                v_result = e.Message;
                // An exception gives false, the same value a non-"1" output gives.
                return false;
            }
            finally
            {
                dbConn.Close();

            }
        }


        /// <summary>
        /// Returns true only when the procedure's v_yn output is exactly "Y". A "y", an "N", an
        /// empty result or any exception all return false.
        /// </summary>
        public bool Sp_Check_Printed_Or_Not(string v_sn, string v_yn)
        {
            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.SP_CHECK_PRINTED_OR_NOT";

                //添加参数
                selectCmd.Parameters.Add("v_sn", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_sn"].Value = v_sn;

                //添加参数及可接值的变数
                selectCmd.Parameters.Add("v_yn", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_yn"].Value = v_yn;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // A null v_yn becomes "" and so leads to false.
                string Result = selectCmd.Parameters["v_yn"].Value.ToString();

                v_yn = Result;
                // The comparison is case-sensitive: "Y" gives true and "y" gives false.
                if (v_yn == "Y")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                // The exception is discarded with no message kept, and the result is the same
                // false as an "N" answer.
                return false;
            }
            finally
            {
                dbConn.Close();

            }
        }


        /// <summary>
        /// Sends v_po_no and v_seid and receives two outputs, v_uid and v_card, from one execution.
        /// It returns only v_card; an exception returns its message instead.
        /// </summary>
        public string New_Get_uid_Byseid(string v_po_no,  string v_seid, string v_uid, string v_card)
        {

            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.New_Get_uid_Byseid";
                //添加参数
                selectCmd.Parameters.Add("v_po_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_po_no"].Value = v_po_no;
                //添加参数
                selectCmd.Parameters.Add("v_seid", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_seid"].Value = v_seid;

                // v_uid is an Output here, not an input, so the caller's value for it is never
                // sent.
                selectCmd.Parameters.Add("v_uid", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_uid"].Value = v_uid;

                //添加参数
                selectCmd.Parameters.Add("v_card", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_card"].Value = v_card;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // v_uid is converted the same way as v_card, but only v_card is returned below.
                string Result = selectCmd.Parameters["v_uid"].Value.ToString();
                v_uid = Result;

                // Result is reused for the second output; a null v_card becomes an empty string.
                Result = selectCmd.Parameters["v_card"].Value.ToString();
                v_card = Result;
                return v_card;

            }
            catch (Exception e)
            {
                v_card = e.Message;
                // On failure the return value is the exception message, not a v_card value.
                return v_card;
            }
            finally
            {
                dbConn.Close();

            }
        }


        /// <summary>
        /// Sends eleven inputs, all as VarChar of size 100, and turns the v_result output into a
        /// bool that is true only when it is exactly "1". Any exception also returns false.
        /// </summary>
        public bool Sp_Upload_Log(string v_sn_no, string v_po_no, string v_test_station, string v_itemname,
           string v_test_result, string v_test_data, string v_test_count, string v_test_date, string v_pc_name
            , string v_project, string v_emp_id, string v_result)
        {

            OracleConnection dbConn = DBInfo.getErpConn;
            try
            {
                OracleCommand selectCmd = dbConn.CreateCommand();

                if (dbConn.State != ConnectionState.Open)
                    dbConn.Open();

                //呼叫預儲程序
                selectCmd.CommandType = CommandType.StoredProcedure;
                //添加預存程序名稱到OracleCommand 物件
                selectCmd.CommandText = "ww02.Sp_Upload_Log";
                //添加参数
                selectCmd.Parameters.Add("v_sn_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_sn_no"].Value = v_sn_no;
                //添加参数
                selectCmd.Parameters.Add("v_po_no", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_po_no"].Value = v_po_no;
                //添加参数
                selectCmd.Parameters.Add("v_test_station", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_test_station"].Value = v_test_station;
                //添加参数
                selectCmd.Parameters.Add("v_itemname", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_itemname"].Value = v_itemname;

                //添加参数
                selectCmd.Parameters.Add("v_test_result", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                // Here v_test_result is an Input sent to the procedure, unlike Sp_Check_Pcbasn and
                // Sp_Upload_Result_Infor, where a parameter of that name is the Output.
                selectCmd.Parameters["v_test_result"].Value = v_test_result;

                //添加参数
                selectCmd.Parameters.Add("v_test_data", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_test_data"].Value = v_test_data;
                //添加参数
                selectCmd.Parameters.Add("v_test_count", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                // The count travels as text; the method neither parses nor checks it.
                selectCmd.Parameters["v_test_count"].Value = v_test_count;
                //添加参数
                selectCmd.Parameters.Add("v_test_date", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                // The date is passed as the caller's string, unchanged, with no formatting by this
                // method.
                selectCmd.Parameters["v_test_date"].Value = v_test_date;


                //添加参数
                selectCmd.Parameters.Add("v_pc_name", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_pc_name"].Value = v_pc_name;


                //添加参数
                selectCmd.Parameters.Add("v_project", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_project"].Value = v_project;

                //添加参数
                selectCmd.Parameters.Add("v_emp_id", OracleType.VarChar, 100).Direction = ParameterDirection.Input;
                selectCmd.Parameters["v_emp_id"].Value = v_emp_id;



                //添加参数及可接值的变数
                selectCmd.Parameters.Add("v_result", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
                selectCmd.Parameters["v_result"].Value = v_result;
                //執行查詢

                selectCmd.ExecuteNonQuery();

                // Text conversion turns a null v_result into "", which fails the test below.
                string Result = selectCmd.Parameters["v_result"].Value.ToString();

                v_result = Result;
                // Uses the same exact "1" test as Sp_Delete_Tobe_Print: "1" gives true, while "0",
                // "" and "1 " give false.
                if (v_result == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                v_result = e.Message;
                return false;
            }
            finally
            {
                // Closes this call's connection whether the upload succeeded, returned false or
                // threw.
                dbConn.Close();

            }
        }


    }
}
